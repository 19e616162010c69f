/*
 * Handles a form's document-number field and popup list over the dvBank records, and defines a
 * resizable popup control that hosts a read-only grid. Outside new-record mode, typing, F4, Down
 * or focus open the popup, and picking a row moves the dvBank binding position. In new-record mode
 * (bIsNewRecord), leaving the field runs FilterDocNo. FilterDocNo writes a free number into the
 * current row and saves it as the last number, tracked through acceptedNumber, alyf and alyb. The
 * SetComboList methods merge several SetComboBoxRep sources into alzc, alzd and alze before
 * binding amba. PopupDataGridSQ hands its window messages to its parent Popup so the parent can
 * resize it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.Drawing;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;

namespace LorveNia
{
    public partial class FrmBankDeposit : MDIForm
    {
        #region Control Event --------------------------------------------------

        /// <summary>
        /// The wait cursor covers only fncDate; it is set back to the default before LoadBankStmtD
        /// runs.
        /// </summary>
        private void RefreshListFirst_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor _bWork = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = _bWork;

            fncDate();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            LoadBankStmtD();
        }

        /// <summary>
        /// Same as RefreshListFirst_Click but runs fncDate1 before reloading.
        /// </summary>
        private void RefreshListSecond_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor _bWork = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = _bWork;

            fncDate1();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            LoadBankStmtD();
        }

        private void NewDocument_Click(object sender, System.EventArgs e)
        {
            NewDocument();
        }

        private void edtBankAcctOther_GetFocus(object sender, System.EventArgs e)
        {
            CallDepartmentBankAcctOther();
        }

        /// <summary>
        /// Enter and F3 both take the focused popup row. F4 and F6 close alxa and return focus to
        /// buttonEditDocNo without moving the record position.
        /// </summary>
        private void pdgBankAcctOther_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int _KeyMeans = e.KeyValue;

            if (_KeyMeans == (int)Keys.Enter)
            {
                CallepartmentBankAcctOtherMaster();
                return;
            }

            switch (_KeyMeans)
            {
                case (int)Keys.F3:
                    CallepartmentBankAcctOtherMaster();
                    break;
                case (int)Keys.F4:
                    alxa.Close();
                    buttonEditDocNo.Focus();
                    break;
                case (int)Keys.F6:
                    alxa.Close();
                    buttonEditDocNo.Focus();
                    break;
            }
        }

        private void pdgBankAcctOther_DoubleClick(object sender, System.EventArgs e)
        {
            CallepartmentBankAcctOtherMaster();
        }

        /// <summary>
        /// Moves dvBank to the record whose bv.axad(42904) field matches the value in the alwz.ee
        /// column of the focused row. Group rows and a -1 (not found) result leave the position
        /// unchanged, and alxa is closed in every case.
        /// </summary>
        private void CallepartmentBankAcctOtherMaster()
        {
            System.Windows.Forms.Cursor _bWork = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = _bWork;

            bool _BeCurGroup = alwz.eg.IsGroupRow(alwz.eg.FocusedRowHandle);

            if (!_BeCurGroup)
            {
                int _CurCount = FrmMain.GetRecordPosition(dvBank, bv.axad(42904), alwz.eg.GetFocusedRowCellValue(alwz.ee).ToString());

                if (_CurCount != -1)
                {
                    this.BindingContext[dvBank].Position = _CurCount;
                }
            }

            alxa.Close();

            buttonEditDocNo.Focus();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void edtBankAcctOther_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus to the next control and returns, so it never reaches the F4/Down
            // check below.
            System.Windows.Forms.Keys _BeInvisible = e.KeyCode;

            if (_BeInvisible == Keys.Enter)
            {
                this.ProcessTabKey(true);
                return;
            }

            // The popup opens only when dvBank has records, on F4 or the Down arrow.
            if ((e.KeyValue == (int)Keys.F4 | e.KeyValue == (int)Keys.Down) && dvBank.Count > 0)
            {
                CallDepartmentBankAcctOther();
            }
        }

        private void edtBankAcctOther_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool bRepostitoryPopUp = bIsNewRecord;

            if (bRepostitoryPopUp)
            {
                char _Downs = e.KeyChar;

                // While bIsNewRecord is set, once acceptedNumber holds an accepted number any key but Enter is
                // swallowed, so the saved number cannot be edited.
                if (_Downs != (char)Keys.Enter && !string.IsNullOrEmpty(acceptedNumber))
                {
                    objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    e.Handled = true;
                }
            }
        }

        private void edtBankAcctOther_Leave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With bIsNewRecord set, leaving the field runs the number check until it succeeds once; other
            // navigation is skipped.
            if (bIsNewRecord)
            {
                if (!alyf)
                {
                    FilterDocNo();
                }
                return;
            }

            // When alyj is set, leaving the field neither searches nor resets the text.
            if (alyj)
            {
                return;
            }

            // The typed text is looked up first, then the box is reset to alyb whether or not a
            // match was found. Alyb is the number FilterDocNo last accepted.
            int nid = FrmMain.GetRecordPosition(dvBank, bv.axad(42904), buttonEditDocNo.Text);
            buttonEditDocNo.Text = alyb;

            if (nid != this.BindingContext[dvBank].Position && nid != -1)
            {
                // EndPendingEdit runs before the position changes, while the old record is still current.
                EndPendingEdit();
                this.BindingContext[dvBank].Position = nid;
            }
        }

        #endregion

        #region General Procedure ------------------------------------------

        /// <summary>
        /// Builds alzc from the bv.axad(348971) source and then appends the items of the
        /// bv.axad(348960) and bv.axad(756504) sources. For each item, alze gets a MiscTable
        /// pairing its source key with the item's description. Example after a reset: sources
        /// giving 2, 3 and 1 items leave alzc with 6 items, alze with 6 tagged entries and alzd
        /// with a 6-item copy. With bNoReset true nothing is cleared, so new items are appended to
        /// the existing contents.
        /// </summary>
        private void SetComboList(bool bNoReset)
        {
            if (!bNoReset)
            {
                // Amba is bound to a copy before alzc is cleared, so it is not bound to the list
                // while that list is emptied and refilled.
                System.Collections.ArrayList pszPreDataArray1 = (System.Collections.ArrayList)alzc.Clone();
                amba.DataSource = pszPreDataArray1;
                alze.Clear();
                alzc.Clear();
                alzd.Clear();
            }

            objGeneralPurpose.SetComboBoxRep(bv.axad(348971), alzc);

            MiscTable pszTemp = new MiscTable();

            int cbWho1Index = 0;
            while (cbWho1Index < alzc.Count)
            {
                pszTemp = (MiscTable)alzc[cbWho1Index];
                alze.Add(new MiscTable(bv.axad(348971), pszTemp.Description));

                cbWho1Index++;
            }

            objGeneralPurpose.SetComboBoxRep(bv.axad(348960), alzd);

            cbWho1Index = 0;
            while (cbWho1Index < alzd.Count)
            {
                pszTemp = (MiscTable)alzd[cbWho1Index];
                alze.Add(new MiscTable(bv.axad(348960), pszTemp.Description));
                alzc.Add(pszTemp);

                cbWho1Index++;
            }

            // Alzd is emptied first so the third source's items are not mixed with the second's.
            alzd.Clear();
            objGeneralPurpose.SetComboBoxRep(bv.axad(756504), alzd);

            cbWho1Index = 0;
            while (cbWho1Index < alzd.Count)
            {
                pszTemp = (MiscTable)alzd[cbWho1Index];
                alze.Add(new MiscTable(bv.axad(756504), pszTemp.Description));
                alzc.Add(pszTemp);

                cbWho1Index++;
            }

            // Alzd is replaced by a copy of the merged alzc, not the last source's list.
            alzd = (System.Collections.ArrayList)alzc.Clone();

            alza = bv.axad(348971);
            amba.DataSource = alzc;
        }

        /// <summary>
        /// Same as SetComboList but with only the bv.axad(60973) source after the first. Alzd is
        /// filled once here, so it needs no clearing between sources.
        /// </summary>
        private void SetComboListShort(bool bNoReset)
        {
            if (!bNoReset)
            {
                System.Collections.ArrayList pszPreDataArray1 = (System.Collections.ArrayList)alzc.Clone();
                amba.DataSource = pszPreDataArray1;
                alze.Clear();
                alzc.Clear();
                alzd.Clear();
            }

            objGeneralPurpose.SetComboBoxRep(bv.axad(348971), alzc);

            MiscTable pszTemp = new MiscTable();

            int cbWho1Index = 0;
            while (cbWho1Index < alzc.Count)
            {
                pszTemp = (MiscTable)alzc[cbWho1Index];
                alze.Add(new MiscTable(bv.axad(348971), pszTemp.Description));

                cbWho1Index++;
            }

            objGeneralPurpose.SetComboBoxRep(bv.axad(60973), alzd);

            cbWho1Index = 0;
            while (cbWho1Index < alzd.Count)
            {
                pszTemp = (MiscTable)alzd[cbWho1Index];
                alze.Add(new MiscTable(bv.axad(60973), pszTemp.Description));
                alzc.Add(pszTemp);

                cbWho1Index++;
            }

            alzd = (System.Collections.ArrayList)alzc.Clone();

            alza = bv.axad(348971);
            amba.DataSource = alzc;
        }

        private void NewDocument()
        {
            // Nothing is done when dvBank is empty. CalculateTotal runs only outside the bIsNewRecord and bIsEditing modes.
            if (dvBank.Count > 0)
            {
                if (!bIsNewRecord && !bIsEditing)
                {
                    CalculateTotal();
                }

                // BChanged is set even though no row is added here; only the number box and date
                // box are filled.
                bChanged = true;

                string pszNewNumber = "";
                // FrmMain.pbDepartmentNo selects department-based numbering with
                // FrmMain.pszDepartmentNo; otherwise the general sequence is used.
                if (FrmMain.pbDepartmentNo)
                {
                    pszNewNumber = objGeneralPurpose.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589));
                }
                else
                {
                    pszNewNumber = objGeneralPurpose.GetNewNumber(bv.axad(63589));
                }

                amfo.Text = pszNewNumber;
                amfo.Refresh();
                amfo.Focus();

                // The date box starts at FrmMain.pdDate.
                amfq.Value = FrmMain.pdDate;
            }
        }

        /// <summary>
        /// In new-record mode the popup never opens. Otherwise the typed text is kept as the search
        /// text, the box is reset to alyb, and any pending edit is ended before the grid is shown.
        /// </summary>
        private void CallDepartmentBankAcctOther()
        {
            if (!bIsNewRecord)
            {
                string pszPreSearchText = buttonEditDocNo.Text;

                buttonEditDocNo.Text = alyb;
                EndPendingEdit();

                // The alwz.ek text is cleared so the popup starts without leftover text there.
                alwz.ek.Text = "";
                FrmMain.PopupDataGridShow(alwz.eg, alxa, buttonEditDocNo, pszPreSearchText, bv.axad(42904), bv.axad(36464));
            }
        }

        /// <summary>
        /// Validates the typed number in new-record mode. A blank number shows a message and
        /// returns without setting acceptedNumber or alyf, so the next leave checks again.
        /// </summary>
        private void FilterDocNo()
        {
            string pszNewFormCount = buttonEditDocNo.Text.Trim();

            if (string.IsNullOrEmpty(pszNewFormCount))
            {
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Doc_No_Blank);
                buttonEditDocNo.Select();
                return;
            }

            bool bTemp = false;

            // Only numbers longer than 15 characters are cut and copied into alxz. Example: an
            // 18-character entry is checked and stored as its first 15 characters.
            if (pszNewFormCount.Length > 15)
            {
                pszNewFormCount = pszNewFormCount.Substring(0, 15);
                alxz = pszNewFormCount;
            }

            // Alxf equal to 1 selects check 18 and the bv.axad(757378) last-number key; any other
            // value selects check 19 and bv.axad(85908).
            if (alxf == 1)
            {
                bTemp = objGeneralPurpose.CheckExisting(18, pszNewFormCount);
            }
            else
            {
                bTemp = objGeneralPurpose.CheckExisting(19, pszNewFormCount);
            }

            // CheckExisting returning false means the number is free; true leads to the
            // Existing_Code message below.
            if (!bTemp)
            {
                // acceptedNumber is set once per document, so repeated leaves after a successful check do
                // not rewrite the row or save the last number again.
                if (string.IsNullOrEmpty(acceptedNumber))
                {
                    acceptedNumber = pszNewFormCount;

                    int nPosition = this.BindingContext[dvBank].Position;
                    dvBank[nPosition][bv.axad(42904)] = pszNewFormCount;

                    // Alxl picks which pair of alx values fills the two extra columns. If alxl
                    // matches neither key, those columns keep their values, while bv.axad(344711)
                    // always gets alxy.
                    if (alxl == bv.axad(651013))
                    {
                        dvBank[nPosition][bv.axad(350160)] = alxp;
                        dvBank[nPosition][bv.axad(349989)] = alxr;
                    }
                    else if (alxl == bv.axad(651014))
                    {
                        dvBank[nPosition][bv.axad(350160)] = alxo;
                        dvBank[nPosition][bv.axad(349989)] = alxn;
                    }

                    dvBank[nPosition][bv.axad(344711)] = alxy;
                    ShowTitleOnTab();

                    // EndEdit commits the row before alyb is taken from acceptedNumber and the last number
                    // is saved, so the stored number and the row agree.
                    dvBank[nPosition].EndEdit();

                    alyb = acceptedNumber;

                    // Save Last Number
                    if (alxf == 1)
                    {
                        objGeneralPurpose.SaveLastNumber(bv.axad(757378), pszNewFormCount);
                    }
                    else
                    {
                        objGeneralPurpose.SaveLastNumber(bv.axad(85908), pszNewFormCount);
                    }

                    // The ambt selection follows the same alxl choice, and only when ambt has
                    // items.
                    if (alxl == bv.axad(651013) & ambt.Items.Count > 0)
                    {
                        ambt.SelectedIndex = 1;
                    }
                    else if (alxl == bv.axad(651014) & ambt.Items.Count > 0)
                    {
                        ambt.SelectedIndex = 2;
                    }

                    // Once alyf is set, edtBankAcctOther_Leave stops calling this method.
                    alyf = true;
                }
                return;
            }

            objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            buttonEditDocNo.Select();

            // The box gets AddNumber(alxz) as a suggestion, and acceptedNumber is cleared so the
            // next leave checks that suggestion.
            alxz = objGeneralPurpose.AddNumber(alxz);
            buttonEditDocNo.Text = alxz;

            acceptedNumber = string.Empty;
        }

        /// <summary>
        /// Same check as FilterDocNo without trimming to 15 characters or filling the extra
        /// columns; returns false when the number already exists, and clears acceptedNumber so the number is
        /// checked again.
        /// </summary>
        private bool ValDocNo()
        {
            string pszFormTitle = buttonEditDocNo.Text.Trim();

            bool bEqValue = false;

            if (alxf == 1)
            {
                bEqValue = objGeneralPurpose.CheckExisting(18, pszFormTitle);
            }
            else
            {
                bEqValue = objGeneralPurpose.CheckExisting(19, pszFormTitle);
            }

            // Returns true for a free number even when acceptedNumber is already set; in that case
            // the row is not rewritten. Unlike FilterDocNo, alyb and alyf are left unchanged.
            if (!bEqValue)
            {
                if (string.IsNullOrEmpty(acceptedNumber))
                {
                    acceptedNumber = pszFormTitle;

                    int nPosition = this.BindingContext[dvBank].Position;
                    dvBank[nPosition][bv.axad(42904)] = pszFormTitle;
                    dvBank[nPosition].EndEdit();

                    // Save Last Number
                    if (alxf == 1)
                    {
                        objGeneralPurpose.SaveLastNumber(bv.axad(757378), pszFormTitle);
                    }
                    else
                    {
                        objGeneralPurpose.SaveLastNumber(bv.axad(85908), pszFormTitle);
                    }
                }
                return true;
            }

            objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            buttonEditDocNo.Select();

            acceptedNumber = string.Empty;

            return false;
        }

        #endregion
    }

    /// <summary>
    /// Popup list control with one read-only grid. Its size is clamped between the designed size
    /// and three times that size, and its window messages go through the parent Popup first.
    /// </summary>
    public class PopupDataGridSQ : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components is disposed only when disposing is true and components is not null.
            // Base.Dispose runs in every case.
            while (true)
            {
                bool _TriggerX = disposing;

                while (_TriggerX)
                {
                    if (components != null)
                    {
                        components.Dispose();
                        break;
                    }
                    break;
                }

                break;
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraGrid.GridControl Edtcode;
        internal DevExpress.XtraGrid.Columns.GridColumn gcAcctCode;
        internal DevExpress.XtraGrid.Columns.GridColumn gcAcctLevel;
        internal DevExpress.XtraGrid.Columns.GridColumn gcAcctName;
        internal DevExpress.XtraGrid.Views.Grid.GridView Edtshort;
        internal DevExpress.XtraGrid.Columns.GridColumn gcCBalanceDetail;
        /// <summary>
        /// Editor for the Bank Account column that stores Code values and shows their Description.
        /// </summary>
        internal DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkCAcctType;
        internal DevExpress.XtraGrid.Columns.GridColumn gcCBalanceTotal;
        // The sales order screen names the list's view and its code column so.
        internal DevExpress.XtraGrid.Views.Grid.GridView gridViewData { get { return Edtshort; } }
        /// <summary>
        /// Exposes the Code column under the name used by the sales order screen, alongside
        /// gridViewData.
        /// </summary>
        internal DevExpress.XtraGrid.Columns.GridColumn gridColumnItem { get { return gcAcctCode; } }

        /// <summary>
        /// Builds the grid with five columns in a fixed order. Edtshort has editing off and
        /// incremental search on, so typing jumps to matching rows rather than changing cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.Edtcode = new DevExpress.XtraGrid.GridControl();
            this.Edtshort = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAcctCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAcctLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAcctName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCBalanceDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCBalanceTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lkCAcctType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.Edtcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Edtshort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkCAcctType)).BeginInit();
            this.SuspendLayout();
            // 
            // Edtcode
            // 
            this.Edtcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Edtcode.Location = new System.Drawing.Point(9, 9);
            this.Edtcode.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Edtcode.MainView = this.Edtshort;
            this.Edtcode.Name = "Edtcode";
            this.Edtcode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lkCAcctType});
            this.Edtcode.Size = new System.Drawing.Size(633, 336);
            this.Edtcode.TabIndex = 0;
            this.Edtcode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.Edtshort});
            // 
            // Edtshort
            // 
            this.Edtshort.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAcctCode,
            this.gcAcctLevel,
            this.gcAcctName,
            this.gcCBalanceDetail,
            this.gcCBalanceTotal});
            this.Edtshort.GridControl = this.Edtcode;
            this.Edtshort.Name = "Edtshort";
            this.Edtshort.OptionsBehavior.AllowIncrementalSearch = true;
            this.Edtshort.OptionsBehavior.Editable = false;
            this.Edtshort.OptionsCustomization.AllowRowSizing = true;
            this.Edtshort.OptionsView.EnableAppearanceEvenRow = true;
            this.Edtshort.OptionsView.RowAutoHeight = true;
            // 
            // gcAcctCode
            // 
            this.gcAcctCode.Caption = "Code";
            this.gcAcctCode.FieldName = "Code";
            this.gcAcctCode.Name = "gcAcctCode";
            this.gcAcctCode.Visible = true;
            this.gcAcctCode.VisibleIndex = 0;
            this.gcAcctCode.Width = 96;
            // 
            // gcAcctLevel
            // 
            this.gcAcctLevel.Caption = "Level";
            this.gcAcctLevel.DisplayFormat.FormatString = "d";
            this.gcAcctLevel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcAcctLevel.FieldName = "Level";
            this.gcAcctLevel.Name = "gcAcctLevel";
            this.gcAcctLevel.Visible = true;
            this.gcAcctLevel.VisibleIndex = 1;
            this.gcAcctLevel.Width = 78;
            // 
            // gcAcctName
            // 
            this.gcAcctName.Caption = "Description";
            this.gcAcctName.FieldName = "Name";
            this.gcAcctName.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcAcctName.Name = "gcAcctName";
            this.gcAcctName.Visible = true;
            this.gcAcctName.VisibleIndex = 2;
            this.gcAcctName.Width = 214;
            // 
            // gcCBalanceDetail
            // 
            this.gcCBalanceDetail.AppearanceCell.Options.UseTextOptions = true;
            this.gcCBalanceDetail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcCBalanceDetail.Caption = "Detail";
            this.gcCBalanceDetail.DisplayFormat.FormatString = "n";
            this.gcCBalanceDetail.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcCBalanceDetail.FieldName = "Detail";
            this.gcCBalanceDetail.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcCBalanceDetail.Name = "gcCBalanceDetail";
            this.gcCBalanceDetail.Visible = true;
            this.gcCBalanceDetail.VisibleIndex = 3;
            this.gcCBalanceDetail.Width = 87;
            // 
            // gcCBalanceTotal
            // 
            this.gcCBalanceTotal.Caption = "Bank Account";
            this.gcCBalanceTotal.ColumnEdit = this.lkCAcctType;
            this.gcCBalanceTotal.FieldName = "Bank Account";
            this.gcCBalanceTotal.Name = "gcCBalanceTotal";
            this.gcCBalanceTotal.Visible = true;
            this.gcCBalanceTotal.VisibleIndex = 4;
            this.gcCBalanceTotal.Width = 145;
            // 
            // lkCAcctType
            // 
            this.lkCAcctType.AutoHeight = false;
            this.lkCAcctType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkCAcctType.DisplayMember = "Description";
            this.lkCAcctType.Name = "lkCAcctType";
            this.lkCAcctType.NullText = "";
            this.lkCAcctType.ValueMember = "Code";
            // 
            // PopupDataGridSQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.Edtcode);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PopupDataGridSQ";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.Size = new System.Drawing.Size(651, 354);
            ((System.ComponentModel.ISupportInitialize)(this.Edtcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Edtshort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkCAcctType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Source ------------------------------------------------

        public PopupDataGridSQ()
        {
            InitializeComponent();

            // The designed size (651 by 354) becomes the minimum, and the maximum is triple that,
            // 1953 by 1062.
            this.MinimumSize = this.Size;
            this.MaximumSize = new System.Drawing.Size(this.Size.Width * 3, this.Size.Height * 3);
            // Double buffering and redraw on resize repaint the whole control while it is being
            // resized.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;

            // The grid uses FrmMain.pfFont instead of the Tahoma font set on the control.
            Edtcode.Font = FrmMain.pfFont;
        }

        /// <summary>
        /// Each message first goes to the parent Popup's ProcessResizing. When that returns true
        /// the message counts as handled and base.WndProc is skipped. The parent must be a Popup
        /// for the call to work.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if((this.Parent as Popup).ProcessResizing(ref m))
            {
                return;
            }
            base.WndProc(ref m);
        }
        #endregion
    }
}
