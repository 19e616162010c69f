/*
 * Builds FrmCustomer: the constructor shows a splash, creates and places the controls, records the
 * built size and sets the skin colour, whose change reaches RecordMovement_Click through
 * BackColorChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
	// FrmCustomer's constructor and controls in a plain layout (the entry fields flow in the first tab,
	// the customer list fills the second, the customer and vendor details the third and fourth), and the
	// handlers wired to their controls and events.
	public partial class FrmCustomer
	{
		public FrmCustomer()
		{
			this.aoly = new FrmSplash();
			this.aoly.Show();
			// Lets the splash paint before the long control build starts.
			Application.DoEvents();
			InitializeComponent();
			// The designed size and the captions; the commands are set up by the Load (GetDataTable).
			this.aons = this.Width;
			this.aonr = this.Height;
			SetControlCaptions();
			// The skin colour: the change arms the toolbar step, which acts on every second change of the colour.
			this.BackColor = FrmMain.pcSkillColor;
		}

		private void InitializeComponent()
		{
			TabPage entryPage = new TabPage(), listPage = new TabPage();
			FlowLayoutPanel fields = new FlowLayoutPanel(), namedFields = new FlowLayoutPanel();
			this.aomu = new Popup(this.aomt);
			// The customer list and its two address sources; the address rows being edited are copies.
			this.dvCustomer.Table = this.aopn.Customer;
			this.aopl.Table = this.aopn.Customer;
			this.aopm.Table = this.aopn.Vendor;
			this.aoqd.Table = this.aopn.Buyer;
			this.aoqc.Table = this.aopn.Vendor.Clone();
			this.aorb.Table = this.aopn.Buyer.Clone();
			this.aool.Dock = DockStyle.Fill;
			this.aool.TabPages.AddRange(new TabPage[] { entryPage, listPage });
			listPage.Name = "TabPage2";
			this.aool.SelectedIndexChanged += new EventHandler(this.TabControl_SelectedIndexChanged);
			this.tCustomerTopPanel.Dock = DockStyle.Top;
			this.tCustomerTopPanel.Height = 40;
			this.tCustomerTopPanel.Controls.Add(this.aoyp);
			this.aoyp.SetBounds(8, 8, 200, 24);
			this.tCustomerSplitPanel.Dock = DockStyle.Fill;
			this.tCustomerSplitPanel.Horizontal = false;
			entryPage.Controls.Add(this.tCustomerSplitPanel);
			entryPage.Controls.Add(this.tCustomerTopPanel);
			fields.Dock = DockStyle.Fill;
			fields.AutoScroll = true;
			fields.Controls.AddRange(new Control[] {
				this.aoom, this.aoon, this.aooo, this.aoop, this.aooq, this.aoor, this.aoos, this.aoov,
				this.aoow, this.aoox, this.aooz, this.aopd, this.aope, this.aopf, this.aopg, this.aoph,
				this.aopi, this.aopj, this.aopv, this.aopw, this.aopx, this.aopy, this.aopz, this.aoqa,
				this.aoqb, this.aoqe, this.aoqf, this.aoqg, this.aoqh, this.aoqi, this.aoqj, this.aoqk,
				this.aoql, this.aoqm, this.aoqn, this.aoqo, this.aoqp, this.aoqq, this.aoqr, this.aoqs,
				this.aoqt, this.aoqu, this.aore, this.aorf, this.aorg, this.aorh, this.aori, this.aork,
				this.aorq, this.aorr, this.aors, this.aoru, this.aorv, this.aorw, this.aory, this.aorz,
				this.aosa, this.aosb, this.aosc, this.aosd, this.aose, this.aosf, this.aosg, this.aosh,
				this.aosr, this.aoss, this.aosu, this.aosv, this.aosw, this.aosx, this.aosy, this.aosz,
				this.aota, this.aotb, this.aotc, this.aotd, this.aotn, this.aoto, this.aotq, this.aotr,
				this.aots, this.aott, this.aotu, this.aotv, this.aotw, this.aotx, this.aoty, this.aotz,
				this.aouj, this.aouk, this.aoum, this.aoun, this.aouo, this.aoup, this.aouq, this.aour,
				this.aous, this.aout, this.aouu, this.aove, this.aovf, this.aovg, this.aovh, this.aovi,
				this.aovj, this.aovk, this.aovl, this.aovm, this.aovn, this.aovo, this.aovp, this.aovq,
				this.aovr, this.aovs, this.aovt, this.aovu, this.aovv, this.aovw, this.aovx, this.aovy,
				this.aovz, this.aowa, this.aowb, this.aowc, this.aowq, this.aoww, this.aowx, this.aowy,
				this.aoxa, this.aoxc, this.aoxe, this.aoxk, this.aoxl, this.aoxp, this.aoxq, this.aoxr,
				this.aoxt, this.aoxu, this.aoxv, this.aoxw, this.aoxx, this.aoxy, this.aoyh, this.aoyj,
				this.aoyp, this.aoyq, this.aoyr, this.aoys, this.checkBox1, this.comboBox12 });
			this.tCustomerSplitPanel.Panel1.Controls.Add(fields);
			foreach (Panel panel in new Panel[] { this.tCustomerAddress, this.tCustomerFinance, this.tCustomerOrganice, this.tCustomerInventory, this.tCustomerOthers })
			{
				panel.Dock = DockStyle.Fill;
				this.tCustomerSplitPanel.Panel2.Controls.Add(panel);
			}
			// The customer and vendor detail pages (2 and 3 of the main tab control): Update_tCustomer_tVendor
			// saves the customer detail on page 2 and the vendor detail otherwise.
			TabPage customerPage = new TabPage(), vendorPage = new TabPage();
			FlowLayoutPanel vendorFields = new FlowLayoutPanel();
			this.aool.TabPages.AddRange(new TabPage[] { customerPage, vendorPage });
			customerPage.Controls.Add(namedFields);
			vendorPage.Controls.Add(vendorFields);
			namedFields.Dock = vendorFields.Dock = DockStyle.Fill;
			namedFields.AutoScroll = vendorFields.AutoScroll = true;
			namedFields.Controls.AddRange(new Control[] {
				this.tCustomerAlias_AdrsTxt, this.tCustomerGroupCombo, this.tCustomer_AddressTxt, this.tCustomer_AliasTxt, this.tCustomer_Code_Txt,
				this.tCustomer_CommentTxt, this.tCustomer_ContactNameTxt, this.tCustomer_CusAliasCombo, this.tCustomer_CusNameCombo, this.tCustomer_CusNameTxt,
				this.tCustomer_EmailAddressTxt, this.tCustomer_FaxNumberTxt, this.tCustomer_FocusTxt, this.tCustomer_NameTxt, this.tCustomer_PayingByNameTxt,
				this.tCustomer_ProsesByAliasCombo, this.tCustomer_ProsesByCombo, this.tCustomer_ProsesByTxt, this.tCustomer_RemarkTxt,
				this.tCustomer_TaxNumberTxt, this.tCustomer_TelNumber2Txt, this.tCustomer_TelNumberTxt, this.tEmployee_ProsesByAliasCombo,
				this.tEmployee_ProsesByCombo, this.tEmployee_ProsesByTxt });
			vendorFields.Controls.AddRange(new Control[] {
				this.tVendor_AddressTxt, this.tVendor_AliasTxt, this.tVendor_CommentTxt, this.tVendor_ContactNameTxt, this.tVendor_CusAliasCombo,
				this.tVendor_CusNameCombo, this.tVendor_CusNameTxt, this.tVendor_EmailAddressTxt, this.tVendor_FaxNumberTxt, this.tVendor_FocusTxt,
				this.tVendor_NameTxt, this.tVendor_PayingByNameTxt, this.tVendor_ProsesByAliasCombo, this.tVendor_ProsesByCombo, this.tVendor_ProsesByTxt,
				this.tVendor_RemarkTxt, this.tVendor_TaxNumberTxt, this.tVendor_TelNumber2Txt, this.tVendor_TelNumberTxt });
			this.aowe.Dock = DockStyle.Fill;
			this.aowe.MainView = this.aowf;
			this.aowe.DoubleClick += new EventHandler(this.CustomerGrid_DoubleClick);
			listPage.Controls.Add(this.aowe);

			this.aoyp.KeyDown += new KeyEventHandler(this.Code_KeyDown);
			this.aoyp.KeyPress += new KeyPressEventHandler(this.Code_KeyPress);
			this.aoyp.Validating += new CancelEventHandler(this.Code_Validating);
			this.aoyp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler((s, e) => this.CodeButton_Click(s, e));
			this.aomt.eg.KeyDown += new KeyEventHandler(this.PopupGrid_KeyDown);
			this.aomt.ed.DoubleClick += new EventHandler(this.PopupGrid_DoubleClick);
			this.aovt.TextChanged += new EventHandler(this.FilterText_TextChanged);
			foreach (CheckBox box in new CheckBox[] { this.checkBox1, this.aoov })
			{
				box.KeyPress += new KeyPressEventHandler(this.CheckBoxControl_KeyPress);
				box.Enter += new EventHandler(this.CheckBoxControl_Enter);
				box.Leave += new EventHandler(this.CheckBoxControl_Leave);
				box.MouseClick += new MouseEventHandler(this.CheckBoxControl_MouseClick);
			}
			this.tCustomer_NameTxt.Enter += new EventHandler(this.tCustomer_NameTxt_Enter);
			this.tCustomer_NameTxt.Leave += new EventHandler(this.tCustomer_NameTxt_Leave);
			this.tCustomer_NameTxt.KeyDown += new KeyEventHandler(this.tCustomer_NameTxt_KeyDown);
			this.tCustomer_NameTxt.KeyPress += new KeyPressEventHandler(this.tCustomer_NameTxt_KeyPress);
			this.tCustomer_TaxNumberTxt.KeyPress += new KeyPressEventHandler(this.tCustomer_TaxNumberTxt_KeyPress);
			this.tCustomer_TaxNumberTxt.TextChanged += new EventHandler(this.tCustomer_TaxNumberTxt_TextChanged);
			this.tCustomer_CusNameCombo.Leave += new EventHandler(this.tCustomer_CusNameCombo_Leave);
			this.tCustomer_ProsesByCombo.Leave += new EventHandler(this.tCustomer_ProsesByCombo_Leave);
			this.tVendor_CusNameCombo.Leave += new EventHandler(this.tVendor_CusNameCombo_Leave);
			this.tVendor_ProsesByCombo.Leave += new EventHandler(this.tVendor_ProsesByCombo_Leave);
			this.tEmployee_ProsesByCombo.Leave += new EventHandler(this.tEmployee_ProsesByCombo_Leave);
			this.tCustomerGroupCombo.SelectedIndexChanged += new EventHandler(this.tCustomerGroupCombo_SelectedIndexChanged);

			this.Controls.Add(this.aool);
			this.ClientSize = new Size(900, 600);
			this.Load += new EventHandler(this.FrmCustomer_Load);
			this.Activated += new EventHandler(this.FrmCustomer_Activated);
			this.Closing += new CancelEventHandler(this.FrmCustomer_Closing);
			this.BackColorChanged += new EventHandler(this.RecordMovement_Click);
			this.ResizeEnd += new EventHandler(this.FrmCustomers_ResizeEnd);
		}
	}
}
