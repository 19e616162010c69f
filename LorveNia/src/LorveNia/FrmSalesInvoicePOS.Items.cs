// FrmSalesInvoicePOS's constructor and InitializeComponent: the controls and components in a plain
// layout. tabMain holds two pages (0 the invoice entry, 1 the list of closed sales in atxb); the detail
// grid gcDetail with its view gvDetail fills the entry page under the other controls.
namespace LorveNia
{
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using System;
	using System.Windows.Forms;

	public partial class FrmSalesInvoicePOS
	{
		/// <summary>
		/// Builds the form in a fixed order: splash, controls, popups, labels, then the back
		/// colour. Setting BackColor comes after InitializeComponent has wired BackColorChanged, so
		/// that assignment can raise the handler.
		/// </summary>
		public FrmSalesInvoicePOS()
		{
			// The splash is shown before the controls are built and is disposed at the end of Load.
			atph = new FrmSplash();
			atph.Show();
			// DoEvents processes pending window messages, so the splash can paint before the long
			// control build blocks the UI thread.
			Application.DoEvents();
			FrmSplash.piProgress = 5;
			atph.Refresh();

			InitializeComponent();

			// The popups: products (atrq), units (atrs) and zip codes (atru); the item, fitting, customer and batch lookups.
			atrr = new Popup(atrq);
			atrr.Resizable = true;
			atrt = new Popup(atrs);
			atrv = new Popup(atru);
			atrv.Resizable = true;
			glItemPopUp = new Popup(oView3);
			glFittingPopUp = new Popup(oView4);
			popupLookup = new Popup(customerLookup);
			lookupPopup = new Popup(lookupForm);

			LoadLabel();
			FrmSplash.piProgress = 10;
			atph.Refresh();
			// The skin colour: the change arms the toolbar step, which acts on every second change of the colour.
			this.BackColor = FrmMain.pcSkillColor;
		}

		/// <summary>
		/// Layout is suspended for the whole build and resumed with false, so no layout pass is
		/// forced when it ends.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// The views of the tables loaded: the open invoices (atvq) and the closed ones (atwp, the list page), the
			// current invoice's lines (atro), the items (atvp, and atzy for the product popup), the stock layers (atwb)
			// and serials (auat), the zip codes of the popup atru, the tax rates (atvu), the volume discounts (atzv)
			// and the customers.
			this.atvq.Table = this.atvt.Sales;
			this.atwp.Table = this.atvt.Sales1;
			this.atro.Table = this.atvt.SalesDetail;
			this.atvp.Table = this.atvt.Inventory;
			this.atzy.Table = this.atvt.Inventory;
			this.atwb.Table = this.atvt.PurchaseDetailLog;
			this.auat.Table = this.atvt.InventorySerial1;
			this.atzx.Table = this.atvm.ZipCode;
			this.atvu.Table = this.atvm.TaxTable;
			this.atzv.Table = this.atvm.InventoryVolDis;
			this.customersView.Table = this.atvm.Customer;
			// The compound lines of the invoice that a record's load (LoadInvoice, .Payment's LoadInventoryCS) reads
			// into atvt's InventoryCS and shows in dgInventoryCS through dtlInventoryCS.
			this.dtlInventoryCS.Table = this.atvt.InventoryCS;
			this.customersView.Sort = "CustomerCode";
			// The two pages.
			TabPage entryPage = new TabPage();
			entryPage.Name = "entryPage";
			TabPage listPage = new TabPage();
			listPage.Name = "listPage";
			this.tabMain.Name = "atvd";
			this.tabMain.Dock = DockStyle.Fill;
			this.tabMain.TabPages.AddRange(new TabPage[] { entryPage, listPage });
			// The list of closed sales: atxb with its table style atwq.
			this.atxb.Name = "atxb";
			this.atxb.Dock = DockStyle.Fill;
			this.atxb.TableStyles.Add(this.atwq);
			this.atwq.GridColumnStyles.AddRange(new DataGridColumnStyle[] { this.atwr, this.atws, this.atwt });
			this.atxd.GridColumnStyles.AddRange(new DataGridColumnStyle[] { this.atxe, this.atxf });
			this.atyq.GridColumnStyles.AddRange(new DataGridColumnStyle[] { this.atyr, this.atys, this.atyt });
			listPage.Controls.Add(this.atxb);
			// The detail grid, its view, columns and editors: the item code (auac), the unit
			// (auaq), the quantity (auag), the outstanding quantity (auai), the unit price (auak),
			// the discount (auao) and the description (auae).
			this.gcDetail.Name = "auaa";
			this.gcDetail.Dock = DockStyle.Fill;
			this.gcDetail.MainView = this.gvDetail;
			this.gvDetail.Name = "auab";
			this.gvDetail.Columns.AddRange(new GridColumn[] { this.auac, this.auae, this.auag, this.auai, this.auak, this.auam, this.auao, this.auaq, this.auas });
			foreach (GridColumn column in this.gvDetail.Columns)
			{
				column.Visible = true;
			}
			this.auac.Name = "auac";
			this.auae.Name = "auae";
			this.auag.Name = "auag";
			this.auai.Name = "auai";
			this.auak.Name = "auak";
			this.auam.Name = "auam";
			this.auao.Name = "auao";
			this.auaq.Name = "auaq";
			this.auas.Name = "auas";
			RepositoryItemButtonEdit itemEditor = new RepositoryItemButtonEdit();
			RepositoryItemButtonEdit unitEditor = new RepositoryItemButtonEdit();
			RepositoryItemTextEdit descriptionEditor = new RepositoryItemTextEdit();
			RepositoryItemTextEdit qtyEditor = new RepositoryItemTextEdit();
			RepositoryItemTextEdit outstandingQtyEditor = new RepositoryItemTextEdit();
			RepositoryItemTextEdit unitPriceEditor = new RepositoryItemTextEdit();
			RepositoryItemTextEdit discountEditor = new RepositoryItemTextEdit();
			itemEditor.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
			unitEditor.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
			this.gcDetail.RepositoryItems.AddRange(new RepositoryItem[] { itemEditor, unitEditor, descriptionEditor, qtyEditor, outstandingQtyEditor, unitPriceEditor, discountEditor });
			this.auac.ColumnEdit = itemEditor;
			this.auaq.ColumnEdit = unitEditor;
			this.auae.ColumnEdit = descriptionEditor;
			this.auag.ColumnEdit = qtyEditor;
			this.auai.ColumnEdit = outstandingQtyEditor;
			this.auak.ColumnEdit = unitPriceEditor;
			this.auao.ColumnEdit = discountEditor;
			// The other controls sit in a scrolling panel above the grid.
			FlowLayoutPanel headerPanel = new FlowLayoutPanel();
			headerPanel.Name = "headerPanel";
			headerPanel.Dock = DockStyle.Top;
			headerPanel.Height = 240;
			headerPanel.AutoScroll = true;
			headerPanel.Controls.AddRange(new Control[] {
				this.atve, this.atvf, this.cboInvoiceNo, this.atvi, this.atvj, this.atvk,
				this.atvl, this.atvn, this.atvo, this.dtpInvoiceDate, this.atvx, this.atwa,
				this.atwc, this.atwf, this.atwg, this.atwh, this.atwi, this.atwj,
				this.atwk, this.atwl, this.atwm, this.atwn, this.atwo, this.atwu,
				this.atwv, this.atww, this.atwx, this.atwy, this.atwz, this.atxg,
				this.atxh, this.atxi, this.atxk, this.atxm, this.atxn, this.atxo,
				this.atxp, this.atxr, this.atxs, this.atxt, this.atxu, this.atxv,
				this.atxw, this.atxx, this.atxy, this.atxz, this.atya, this.atyb,
				this.atyd, this.atye, this.atyj, this.atyk, this.atyl, this.atyn,
				this.atyx, this.atyz, this.atzc, this.atzd, this.atze, this.atzf,
				this.atzh, this.atzi, this.atzj, this.atzk, this.atzl, this.atzm,
				this.atzn, this.atzp, this.atzt, this.atzw, this.atzz, this.btnCloseChange,
				this.btnListingUp, this.cbe3DJPEG, this.CbJual, this.cbLocation, this.cboCustomer, this.cboPaymentAccount,
				this.cboSplitCardAccount, this.cboSplitVoucherAccount, this.checkBox1, this.chkCashDrawer, this.chkSkipPrint, this.comboBox12,
				this.dataGrid1, this.deTransDate, this.dgBarcode, this.dgbTypeGroup, this.dgDetail, this.dgInventoryCS,
				this.dgInvoice, this.dgItem, this.dgOutstanding, this.dgPOPayType, this.dgRevenueSummary, this.dgSetItems,
				this.dgvG, this.dgvShort, this.dtpBusDocDate, this.dtpReceiptDate, this.dtpSalesDate, this.dtpSplitReceiptDate,
				this.grd3DJPEG, this.groupBox2, this.groupBox4, this.grpChange, this.LItemPanel, this.lblPayStatus,
				this.lblPayStatus2, this.lblToggle, this.pnlDetail, this.pnlInvoicePAy, this.txtAddress, this.txtAttention,
				this.txtBatchId, this.txtCashReceived, this.txtChange, this.txtContact, this.txtCustomerCode, this.txtCustomerId,
				this.txtCustomerNo, this.txtDebtorCode, this.txtDebtorName, this.txtDetailAmount, this.txtPayAmt1, this.txtPayAmt2,
				this.txtPayAmt3, this.txtPayAmt4, this.txtPaymentAmount, this.txtPaymentReference, this.txtPayRef1, this.txtPayRef2,
				this.txtPayRef3, this.txtPayTotal, this.txtReference, this.txtRemark, this.txtSource, this.txtSplitCardAmount,
				this.txtSplitCardNumber, this.txtSplitCashAmount, this.txtSplitOtherAmount, this.txtSplitOtherType, this.txtSplitVoucherAmount, this.txtSplitVoucherNumber,
				this.txtTotalAmount });
			this.atve.Name = "atve";
			this.atvf.Name = "atvf";
			this.cboInvoiceNo.Name = "atvh";
			this.atvi.Name = "atvi";
			this.atvj.Name = "atvj";
			this.atvk.Name = "atvk";
			this.atvl.Name = "atvl";
			this.atvn.Name = "atvn";
			this.atvo.Name = "atvo";
			this.dtpInvoiceDate.Name = "atvv";
			this.atvx.Name = "atvx";
			this.atwa.Name = "atwa";
			this.atwc.Name = "atwc";
			this.atwf.Name = "atwf";
			this.atwg.Name = "atwg";
			this.atwh.Name = "atwh";
			this.atwi.Name = "atwi";
			this.atwj.Name = "atwj";
			this.atwk.Name = "atwk";
			this.atwl.Name = "atwl";
			this.atwm.Name = "atwm";
			this.atwn.Name = "atwn";
			this.atwo.Name = "atwo";
			this.atwu.Name = "atwu";
			this.atwv.Name = "atwv";
			this.atww.Name = "atww";
			this.atwx.Name = "atwx";
			this.atwy.Name = "atwy";
			this.atwz.Name = "atwz";
			this.atxg.Name = "atxg";
			this.atxh.Name = "atxh";
			this.atxi.Name = "atxi";
			this.atxk.Name = "atxk";
			this.atxm.Name = "atxm";
			this.atxn.Name = "atxn";
			this.atxo.Name = "atxo";
			this.atxp.Name = "atxp";
			this.atxr.Name = "atxr";
			this.atxs.Name = "atxs";
			this.atxt.Name = "atxt";
			this.atxu.Name = "atxu";
			this.atxv.Name = "atxv";
			this.atxw.Name = "atxw";
			this.atxx.Name = "atxx";
			this.atxy.Name = "atxy";
			this.atxz.Name = "atxz";
			this.atya.Name = "atya";
			this.atyb.Name = "atyb";
			this.atyd.Name = "atyd";
			this.atye.Name = "atye";
			this.atyj.Name = "atyj";
			this.atyk.Name = "atyk";
			this.atyl.Name = "atyl";
			this.atyn.Name = "atyn";
			this.atyx.Name = "atyx";
			this.atyz.Name = "atyz";
			this.atzc.Name = "atzc";
			this.atzd.Name = "atzd";
			this.atze.Name = "atze";
			this.atzf.Name = "atzf";
			this.atzh.Name = "atzh";
			this.atzi.Name = "atzi";
			this.atzj.Name = "atzj";
			this.atzk.Name = "atzk";
			this.atzl.Name = "atzl";
			this.atzm.Name = "atzm";
			this.atzn.Name = "atzn";
			this.atzp.Name = "atzp";
			this.atzt.Name = "atzt";
			this.atzw.Name = "atzw";
			this.atzz.Name = "atzz";
			this.btnCloseChange.Name = "btnCloseChange";
			this.btnListingUp.Name = "btnListingUp";
			this.cbe3DJPEG.Name = "cbe3DJPEG";
			this.CbJual.Name = "CbJual";
			this.cbLocation.Name = "cbLocation";
			this.cboCustomer.Name = "cboCustomer";
			this.cboPaymentAccount.Name = "cboPaymentAccount";
			this.cboSplitCardAccount.Name = "cboSplitCardAccount";
			this.cboSplitVoucherAccount.Name = "cboSplitVoucherAccount";
			this.checkBox1.Name = "checkBox1";
			this.chkCashDrawer.Name = "chkCashDrawer";
			this.chkSkipPrint.Name = "chkSkipPrint";
			this.comboBox12.Name = "comboBox12";
			this.dataGrid1.Name = "dataGrid1";
			this.deTransDate.Name = "deTransDate";
			this.dgBarcode.Name = "dgBarcode";
			this.dgbTypeGroup.Name = "dgbTypeGroup";
			this.dgDetail.Name = "dgDetail";
			this.dgInventoryCS.Name = "dgInventoryCS";
			this.dgInvoice.Name = "dgInvoice";
			this.dgItem.Name = "dgItem";
			this.dgOutstanding.Name = "dgOutstanding";
			this.dgPOPayType.Name = "dgPOPayType";
			this.dgRevenueSummary.Name = "dgRevenueSummary";
			this.dgSetItems.Name = "dgSetItems";
			this.dgvG.Name = "dgvG";
			this.dgvShort.Name = "dgvShort";
			this.dtpBusDocDate.Name = "dtpBusDocDate";
			this.dtpReceiptDate.Name = "dtpReceiptDate";
			this.dtpSalesDate.Name = "dtpSalesDate";
			this.dtpSplitReceiptDate.Name = "dtpSplitReceiptDate";
			this.grd3DJPEG.Name = "grd3DJPEG";
			this.groupBox2.Name = "groupBox2";
			this.groupBox4.Name = "groupBox4";
			this.grpChange.Name = "grpChange";
			this.LItemPanel.Name = "LItemPanel";
			this.lblPayStatus.Name = "lblPayStatus";
			this.lblPayStatus2.Name = "lblPayStatus2";
			this.lblToggle.Name = "lblToggle";
			this.pnlDetail.Name = "pnlDetail";
			this.pnlInvoicePAy.Name = "pnlInvoicePAy";
			this.txtAddress.Name = "txtAddress";
			this.txtAttention.Name = "txtAttention";
			this.txtBatchId.Name = "txtBatchId";
			this.txtCashReceived.Name = "txtCashReceived";
			this.txtChange.Name = "txtChange";
			this.txtContact.Name = "txtContact";
			this.txtCustomerCode.Name = "txtCustomerCode";
			this.txtCustomerId.Name = "txtCustomerId";
			this.txtCustomerNo.Name = "txtCustomerNo";
			this.txtDebtorCode.Name = "txtDebtorCode";
			this.txtDebtorName.Name = "txtDebtorName";
			this.txtDetailAmount.Name = "txtDetailAmount";
			this.txtPayAmt1.Name = "txtPayAmt1";
			this.txtPayAmt2.Name = "txtPayAmt2";
			this.txtPayAmt3.Name = "txtPayAmt3";
			this.txtPayAmt4.Name = "txtPayAmt4";
			this.txtPaymentAmount.Name = "txtPaymentAmount";
			this.txtPaymentReference.Name = "txtPaymentReference";
			this.txtPayRef1.Name = "txtPayRef1";
			this.txtPayRef2.Name = "txtPayRef2";
			this.txtPayRef3.Name = "txtPayRef3";
			this.txtPayTotal.Name = "txtPayTotal";
			this.txtReference.Name = "txtReference";
			this.txtRemark.Name = "txtRemark";
			this.txtSource.Name = "txtSource";
			this.txtSplitCardAmount.Name = "txtSplitCardAmount";
			this.txtSplitCardNumber.Name = "txtSplitCardNumber";
			this.txtSplitCashAmount.Name = "txtSplitCashAmount";
			this.txtSplitOtherAmount.Name = "txtSplitOtherAmount";
			this.txtSplitOtherType.Name = "txtSplitOtherType";
			this.txtSplitVoucherAmount.Name = "txtSplitVoucherAmount";
			this.txtSplitVoucherNumber.Name = "txtSplitVoucherNumber";
			this.txtTotalAmount.Name = "txtTotalAmount";
			entryPage.Controls.Add(this.gcDetail);
			entryPage.Controls.Add(headerPanel);
			this.Controls.Add(this.tabMain);

			// The handlers of the header.
			this.tabMain.SelectedIndexChanged += new EventHandler(this.tabMain_SelectedIndexChanged);
			this.cboInvoiceNo.SelectedIndexChanged += new EventHandler(this.cboInvoiceNo_SelectedIndexChanged);
			this.cboInvoiceNo.KeyPress += new KeyPressEventHandler(this.cboInvoiceNo_KeyPress);
			this.cboInvoiceNo.Validating += new System.ComponentModel.CancelEventHandler(this.cboInvoiceNo_Validating);
			this.comboBox12.KeyDown += new KeyEventHandler(this.comboBox12_KeyDown);
			// Typing in an input box of the header starts editing the invoice (Input_KeyPress); Delete does too,
			// and Down, Up and Return move between the boxes (Input_KeyDown).
			foreach (TextBox input in new TextBox[] { this.atvl, this.atwc, this.atwm, this.atwn, this.atwl, this.atwk, this.atwj, this.atwu, this.atww, this.atyb, this.atwz, this.atyk, this.atyl, this.atzc })
			{
				input.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
				input.KeyDown += new KeyEventHandler(this.Input_KeyDown);
			}
			// The invoice date: a key or a click marks it touched (dtpInvoiceDate_KeyDown, dtpInvoiceDate_MouseDown), and a change of a
			// touched date starts editing (dtpInvoiceDate_ValueChanged).
			this.dtpInvoiceDate.KeyDown += new KeyEventHandler(this.dtpInvoiceDate_KeyDown);
			this.dtpInvoiceDate.MouseDown += new MouseEventHandler(this.dtpInvoiceDate_MouseDown);
			this.dtpInvoiceDate.ValueChanged += new EventHandler(this.dtpInvoiceDate_ValueChanged);
			// A key typed in the date starts editing and opening its calendar marks it touched.
			this.dtpInvoiceDate.KeyPress += new KeyPressEventHandler(this.dtpInvoiceDate_KeyPress);
			this.dtpInvoiceDate.DropDown += new EventHandler(this.dtpInvoiceDate_DropDown);
			this.comboBox12.SelectedIndexChanged += new EventHandler(this.comboBox12_SelectedIndexChanged);
			foreach (CheckBox checkBox in new CheckBox[] { this.checkBox1, this.atwg })
			{
				checkBox.KeyPress += new KeyPressEventHandler(this.CheckBox_KeyPress);
				checkBox.MouseDown += new MouseEventHandler(this.CheckBox_MouseDown);
				checkBox.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged);
				checkBox.GotFocus += new EventHandler(this.CheckBox_GotFocus);
				checkBox.LostFocus += new EventHandler(this.CheckBox_LostFocus);
			}
			// The handlers of the detail grid, its editors and its popups.
			this.gvDetail.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gvDetail_PopupMenuShowing);
			this.gvDetail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.DetailGridView_CustomDrawCell);
			itemEditor.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ItemEditor_ButtonPressed);
			itemEditor.KeyDown += new KeyEventHandler(this.ItemEditor_KeyDown);
			itemEditor.EditValueChanged += new EventHandler(this.ItemEditor_EditValueChanged);
			itemEditor.Enter += new EventHandler(this.ItemEditor_Enter);
			itemEditor.Validated += new EventHandler(this.ItemEditor_Validated);
			itemEditor.Leave += new EventHandler(this.ItemEditor_Leave);
			unitEditor.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.UnitEditor_ButtonPressed);
			unitEditor.KeyDown += new KeyEventHandler(this.UnitEditor_KeyDown);
			descriptionEditor.EditValueChanged += new EventHandler(this.DetailCell_ValueChanged);
			foreach (RepositoryItemTextEdit numericEditor in new RepositoryItemTextEdit[] { qtyEditor, outstandingQtyEditor, unitPriceEditor, discountEditor })
			{
				numericEditor.EditValueChanged += new EventHandler(this.NumericEditor_EditValueChanged);
			}
			qtyEditor.Leave += new EventHandler(this.QtyEditor_Leave);
			outstandingQtyEditor.Leave += new EventHandler(this.OutstandingQtyEditor_Leave);
			unitPriceEditor.Leave += new EventHandler(this.UnitPriceEditor_Leave);
			discountEditor.Leave += new EventHandler(this.DiscountEditor_Leave);
			this.atrq.dn.KeyDown += new KeyEventHandler(this.ProductPopupGrid_KeyDown);
			this.atrq.dj.Click += new EventHandler(this.ProductPopupGrid_Click);
			this.atrs.ory.KeyDown += new KeyEventHandler(this.UnitPopupGrid_KeyDown);
			this.atrs.orv.Click += new EventHandler(this.UnitPopupGrid_Click);
			// The handlers of the controls.
			this.dataGrid1.CurrentCellChanged += new EventHandler(this.dataGrid1_CurrentCellChanged);
			this.txtCustomerNo.TextChanged += new EventHandler(this.txtCustomerNo_TextChanged);
			this.txtCustomerNo.Leave += new EventHandler(this.txtCustomerNo_Leave);
			this.txtCashReceived.KeyDown += new KeyEventHandler(this.txtCashReceived_KeyDown);
			this.btnCloseChange.Click += new EventHandler(this.btnCloseChange_Click);
			this.txtCustomerId.Leave += new EventHandler(this.OnCustomerIdLeave);
			this.txtCustomerId.TextChanged += new EventHandler(this.OnCustomerIdTextChanged);
			this.dgSetItems.CurrentCellChanged += new EventHandler(this.OnSetItemsCurrentCellChanged);
			this.oView4.Grid.Click += new EventHandler(this.OnFittingLookupClick);
			this.oView4.Grid.KeyDown += new KeyEventHandler(this.OnFittingLookupKeyDown);
			this.lblToggle.Click += new EventHandler(this.ShowRevenueGrid);
			this.dtpSalesDate.ValueChanged += new EventHandler(this.ReloadByDate);
			// The form.
			this.ClientSize = new System.Drawing.Size(1000, 680);
			this.KeyPreview = true;
			this.Name = "FrmSalesInvoicePOS";
			this.Load += new EventHandler(this.FrmSalesInvoicePOS_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesInvoicePOS_Closing);
			// Activated runs the main tab's step (through cboCus_Leave).
			this.Activated += new EventHandler(this.cboCus_Leave);
			this.BackColorChanged += new EventHandler(this.FrmSalesInvoicePOS_BackColorChanged);
			this.ResumeLayout(false);
		}
	}
}
