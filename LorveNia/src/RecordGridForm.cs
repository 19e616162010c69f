/*
 * Opens a detail dialog when the grid is double-clicked in one specific column on a record whose
 * type field matches either of two values. It also moves focus to a combo box when Escape is
 * pressed on the first tab, and releases owned resources before base disposal.
 */
using System;
using System.Windows.Forms;

public partial class RecordGridForm : BaseForm
{
    private void OnGridDoubleClick(object sender, EventArgs e)
    {
        // A Position of -1 means the binding has no current row, so it is checked before indexing
        // recordsView.
        int position = BindingContext[recordsView].Position;
        if (position != -1 && recordsGridView.FocusedColumn.FieldName == StringTable.Lookup(356437))
        {
            if (recordsView[position][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(817744) || recordsView[position][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(721462))
            {
                // The using block disposes the dialog once the modal ShowDialog call returns.
                using (var dialog = new DetailDialog())
                {
                    dialog.SetDocument(recordsView[position][StringTable.Lookup(24433)].ToString(), 0);
                    dialog.ShowDialog(this);
                }
            }
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape && tabControl.SelectedIndex == 0)
        {
            // isSelectingCombo stays true only while comboBox1.Select() runs, then is cleared.
            isSelectingCombo = true;
            comboBox1.Select();
            isSelectingCombo = false;
        }
        // The base call still runs, so Escape keeps its normal handling after the focus change.
        return base.ProcessCmdKey(ref msg, keyData);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            Hide();
            Parent = null;
            dyfw.Dispose();
            dyfx.Dispose();
            dyfy.Dispose();
            dyfz.Dispose();
            dyga.Dispose();
            dygb.Dispose();
            amountFormatter.Dispose();
            odbcConnection.Dispose();
            // Of the disposed fields, only components is null-checked here.
            if (components != null)
            {
                components.Dispose();
            }
        }
        // The base call runs whether or not disposing is true.
        base.Dispose(disposing);
    }
}
