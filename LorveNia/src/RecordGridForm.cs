using System;
using System.Windows.Forms;

public partial class RecordGridForm : BaseForm
{
    /// <summary>
    /// Opens the detail dialog only when a row is current, the focused column is the one looked up,
    /// and the row's type field matches one of two looked-up values; any other double-click does
    /// nothing.
    /// </summary>
    private void OnGridDoubleClick(object sender, EventArgs e)
    {
        // Position is -1 when the bound list has no current row, so indexing is skipped then.
        int position = BindingContext[dxze].Position;
        if (position != -1 && dyab.FocusedColumn.FieldName == StringTable.Lookup(356437))
        {
            if (dxze[position][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(817744) || dxze[position][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(721462))
            {
                using (var dialog = new DetailDialog())
                {
                    dialog.dirf(dxze[position][StringTable.Lookup(24433)].ToString(), 0);
                    dialog.ShowDialog(this);
                }
            }
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape && dxyp.SelectedIndex == 0)
        {
            // dyfv stays true only while comboBox1.Select() runs, then is cleared.
            dyfv = true;
            comboBox1.Select();
            dyfv = false;
        }
        // Escape is still passed to the base handler, so it is not consumed here.
        return base.ProcessCmdKey(ref msg, keyData);
    }
    protected override void Dispose(bool disposing)
    {
        Hide();
        Parent = null;
        if (disposing)
        {
            dyfw.Dispose();
            dyfx.Dispose();
            dyfy.Dispose();
            dyfz.Dispose();
            dyga.Dispose();
            dygb.Dispose();
            dxuw.Dispose();
            dxuy.Dispose();
            // Of the disposed fields, only dyfe is null-checked here.
            if (dyfe != null)
            {
                dyfe.Dispose();
            }
        }
        base.Dispose(disposing);
    }
}
