/*
 * Builds at run time a block of controls, grid columns and lookup editors that the other parts of
 * FrmAccTaxThai read and set. CreateTaxItems makes a scrolling flow panel on a new tab page and
 * passes each control through NewItem, which parents it to that panel and hands it back typed, so
 * each field is assigned and placed in one statement. The grid columns are only constructed, and
 * the two lookup editors get matching Code and Description columns. Until CreateTaxItems has run,
 * each of these fields is null, and any code that touches one throws a NullReferenceException.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace LorveNia
{
	// Creates the controls that FrmAccTaxThai's Load and CompanySums parts read and set and the designer
	// does not make; they are put on one added tab page (tabPage5) in a plain flow layout.
	public partial class FrmAccTaxThai
	{
		/// <summary>
		/// Calling this a second time would add another page to tabControl1 and point every field
		/// at new controls. The first page and its controls would stay on screen, cut off from the
		/// fields.
		/// </summary>
		private void CreateTaxItems()
		{
			// Fill docking sizes the panel to the page. AutoScroll adds scroll bars once the
			// wrapped controls run past the page's height.
			FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
			tabPage5 = new TabPage();
			tabPage5.Controls.Add(pnl);
			tabControl1.TabPages.Add(tabPage5);
			// The order of the NewItem calls is the order in which the flow panel lays out the
			// controls, left to right and wrapping onto new rows.
			cboTaxBook = NewItem(pnl, new ComboBox());
			lblProject = NewItem(pnl, new Label()); lblProject5 = NewItem(pnl, new Label()); lblProject6 = NewItem(pnl, new Label()); lblProject55 = NewItem(pnl, new Label());
			btnDateFrom4211 = NewItem(pnl, new Button()); btnDate2 = NewItem(pnl, new Button());
			dtpDateFrom4211 = NewItem(pnl, new DateTimePicker()); dtpDateTo4211 = NewItem(pnl, new DateTimePicker()); dtpDateFrom5 = NewItem(pnl, new DateTimePicker()); dtpDateTo5 = NewItem(pnl, new DateTimePicker());
			dtpDateFrom55 = NewItem(pnl, new DateTimePicker()); dtpDateTo55 = NewItem(pnl, new DateTimePicker()); dtpDateFrom6 = NewItem(pnl, new DateTimePicker()); dtpDateTo6 = NewItem(pnl, new DateTimePicker());
			dtpDateFrom7 = NewItem(pnl, new DateTimePicker()); dtpDateTo7 = NewItem(pnl, new DateTimePicker()); dtpDateDetail = NewItem(pnl, new DateTimePicker()); dtpFrmDetail = NewItem(pnl, new DateTimePicker());
			dtpFromDetail = NewItem(pnl, new DateTimePicker()); dtpToDetail = NewItem(pnl, new DateTimePicker()); dtpFrmSummary = NewItem(pnl, new DateTimePicker()); dtpToSummary = NewItem(pnl, new DateTimePicker()); dateTimePicker24 = NewItem(pnl, new DateTimePicker());
			txtC7Page1 = NewItem(pnl, new TextBox()); txtC8Page1 = NewItem(pnl, new TextBox()); txtP3P53Page1 = NewItem(pnl, new TextBox()); txtP3P53P1Page1 = NewItem(pnl, new TextBox());
			txtC7Page2 = NewItem(pnl, new TextBox()); txtC8Page2 = NewItem(pnl, new TextBox()); txtP3P53Page2 = NewItem(pnl, new TextBox()); txtP3P53P1Page2 = NewItem(pnl, new TextBox());
			txtCompanyID = NewItem(pnl, new TextBox()); txtCompanyName = NewItem(pnl, new TextBox()); txtCompanyAddress1 = NewItem(pnl, new TextBox()); txtCompanyAddress2 = NewItem(pnl, new TextBox());
			txtCompanyAddress3 = NewItem(pnl, new TextBox()); txtCompanyAddress4 = NewItem(pnl, new TextBox()); txtCompanyAddress5 = NewItem(pnl, new TextBox()); txtCompanyAddress6 = NewItem(pnl, new TextBox());
			txtCompID = NewItem(pnl, new TextBox()); txtCompName = NewItem(pnl, new TextBox()); txtDR1 = NewItem(pnl, new TextBox()); txtDR2 = NewItem(pnl, new TextBox()); txtCR1 = NewItem(pnl, new TextBox()); txtCR2 = NewItem(pnl, new TextBox());
			txtDRAmount = NewItem(pnl, new TextBox()); textBox3 = NewItem(pnl, new TextBox()); textBox4 = NewItem(pnl, new TextBox()); textBox16 = NewItem(pnl, new TextBox()); textBox18 = NewItem(pnl, new TextBox());
			// The columns are created with no field name and no view, and nothing in this method
			// adds them to a grid.
			colTaxGroup4211 = new GridColumn(); colTaxDate = new GridColumn(); colNetAmount = new GridColumn(); colWhereID = new GridColumn(); colWhereDescription = new GridColumn(); colPrice = new GridColumn();
			colTaxRate = new GridColumn(); colVat = new GridColumn(); colTaxBook = new GridColumn(); colTaxForm = new GridColumn(); colPaidDate = new GridColumn();
			gridColumn6 = new GridColumn(); gridColumn7 = new GridColumn(); gridColumn8 = new GridColumn(); gridColumn9 = new GridColumn(); gridColumn10 = new GridColumn(); gridColumn11 = new GridColumn();
			gridColumn12 = new GridColumn(); gridColumn13 = new GridColumn(); gridColumn14 = new GridColumn(); gridColumn15 = new GridColumn(); gridColumn16 = new GridColumn(); gridColumn4211 = new GridColumn();
			repositoryItemLookUpEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			repositoryItemLookUpEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			// Both editors store the Code of the chosen row and display its Description, so any
			// list bound to them must supply both fields.
			foreach (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit r in new[] { repositoryItemLookUpEdit5, repositoryItemLookUpEdit8 })
			{
				r.Columns.Add(new LookUpColumnInfo("Code", "")); r.Columns.Add(new LookUpColumnInfo("Description", ""));
				r.ValueMember = "Code"; r.DisplayMember = "Description";
			}
		}

		/// <summary>
		/// Returns the same instance typed as T, so a caller can assign it straight to a typed
		/// field. Controls.Add also makes parent the control's Parent.
		/// </summary>
		private static T NewItem<T>(Control parent, T c) where T : Control { parent.Controls.Add(c); return c; }
	}
}
