using System;
using System.Windows.Forms;

public partial class CommandConfigForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Brings the panel matching comboBox2's selected index to the front, so index 0 shows pnFile
	/// and 8 shows pnOthers; any other index, including -1 with nothing selected, leaves the panels
	/// unchanged.
	/// </summary>
	private void OnModuleChanged(object e, System.EventArgs m)
	{
		switch (this.comboBox2.SelectedIndex)
		{
		case 0:
			this.pnFile.BringToFront();
			break;
		case 1:
			this.pnDefault.BringToFront();
			break;
		case 2:
			this.pnPeriod.BringToFront();
			break;
		case 3:
			this.pnProduct.BringToFront();
			break;
		case 4:
			this.pnPurchase.BringToFront();
			break;
		case 5:
			this.pnSales.BringToFront();
			break;
		case 6:
			this.pnARAP.BringToFront();
			break;
		case 7:
			this.pnBank.BringToFront();
			break;
		case 8:
			this.pnOthers.BringToFront();
			break;
		}
	}

	/// <summary>
	/// Same index-to-panel mapping as OnModuleChanged, driven by comboBox4 and the panels ending in
	/// 1.
	/// </summary>
	private void OnSectionChanged(object e, System.EventArgs m)
	{
		switch (this.comboBox4.SelectedIndex)
		{
		case 0:
			this.pnFile1.BringToFront();
			break;
		case 1:
			this.pnDefault1.BringToFront();
			break;
		case 2:
			this.pnPeriod1.BringToFront();
			break;
		case 3:
			this.pnProduct1.BringToFront();
			break;
		case 4:
			this.pnPurchase1.BringToFront();
			break;
		case 5:
			this.pnSales1.BringToFront();
			break;
		case 6:
			this.pnARAP1.BringToFront();
			break;
		case 7:
			this.pnBank1.BringToFront();
			break;
		case 8:
			this.pnOthers1.BringToFront();
			break;
		}
	}

	private void OnFormShown(object e, System.EventArgs m)
	{
		// Reloads only when both flags are set; changing is cleared in either case.
		if (this.dataLoaded && this.isInitialized)
		{
			this.ReloadData();
		}
		this.changing = false;
	}

	private void OnSearchKeyDown(object e, System.Windows.Forms.KeyEventArgs m)
	{
		// On Return, sends the keystroke string looked up from StringTable to the focused control.
		if(m.KeyCode == System.Windows.Forms.Keys.Return)
		{
			System.Windows.Forms.SendKeys.Send(StringTable.Lookup(697771));
		}
		this.userInteracted = true;
	}

	private void OnFieldLeave(object e, System.EventArgs m)
	{
		// Saves only when dataLoaded is false and the user has typed or clicked since the last row
		// change.
		if (!this.dataLoaded && this.userInteracted)
		{
			this.SaveCurrentRecord();
			this.refreshed = true;
		}
	}

	private void OnMouseActivity(object e, System.Windows.Forms.MouseEventArgs m)
	{
		this.userInteracted = true;
	}
	
	private void OnRowSelectionChanged(object e, System.EventArgs m)
	{
		if(!this.dataLoaded)
		{
			// Saves the previous row's edits before the binding position moves away from it.
			this.SaveCurrentRecord();
		}
		// Flags are reset before ShowCurrentRecord runs, and refreshed is set again only after the
		// record is shown.
		this.userInteracted = false;
		this.suppressSelection = false;
		this.changing = false;
		this.refreshed = false;
		this.BindingContext[this.ledgerView].Position = this.comboBox3.SelectedIndex;
		this.ShowCurrentRecord();
		this.refreshed = true;
	}
}
