/*
 * Builds export files from the account report's detail rows and saves grid edits back to the
 * database. RefreshDetails fills detailView from a copy of the selected table and enables saving
 * only when every detail row matched a code row. ExportSelected then picks one of three writers by
 * the text of exportModeBox. Each writer reads fixed positions of headerView plus the date picker,
 * asks for a target file, and writes header, detail and, for two of them, closing lines. Those
 * lines are built from the shared helpers FormatAmount, FormatAmountPadded, PadNumber and PadText.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

public partial class AccountReportForm : BaseForm
{
    /// <summary>
    /// Writes every headerView row through the prepared updateCommand, one row per execution,
    /// reopening the primary connection first if it is closed.
    /// </summary>
    private void SaveChanges()
    {
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed) MainForm.ConnectionPrimary.Open();
        // ejecuto el insert en orden decendente al archivo de la guia
        for (int i = 0; i < headerView.Count; i++)
        {
            // The same two parameters are overwritten on each pass, so the command holds only the
            // current row's values when it runs.
            updateCommand.Parameters[StringTable.Lookup(162535)].Value = headerView[i][StringTable.Lookup(162535)];
            updateCommand.Parameters[StringTable.Lookup(30406)].Value = headerView[i][StringTable.Lookup(30406)];

            // A failing row shows its error and the loop moves on to the next row, so one bad row
            // does not stop the rest.
            try
            {
                updateCommand.ExecuteNonQuery();
            }
            catch (Exception excepErro)
            {
                MessageBox.Show(excepErro.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
            }

        }
        MainForm.ConnectionPrimary.Close();
        // The pending flag is cleared and the form returns to the Nuevo view mode even if some
        // rows failed above.
        hasPendingChanges = false;
        ApplyViewMode(MenuCommands.ViewMode.Nuevo);
    }

    /// <summary>
    /// Rebuilds the grid's detail rows for the first header row and copies quantity, percent and
    /// price from codeTableView into each of them.
    /// </summary>
    private void RefreshDetails(object sender, EventArgs e)
    {
        ShowWaitCursor();
        if (headerView.Count == 0)
            return;
        //busco la cantidad y el % y el valor en los pedidos
        bool bandoc = true;
        gridControl.DataSource = null;
        // Works on a copy of the selected table, so values written into detailView below do not
        // change the rows of selectedView.
        detailTable = selectedView.Table.Copy();
        detailView.Table = detailTable;
        // The filter text is built around the value of header row 0, so only the detail rows that
        // belong to it stay visible.
        detailView.RowFilter = StringTable.Lookup(722341) + headerView[0][StringTable.Lookup(162535)].ToString() + StringTable.Lookup(675629);

        int idpos = -1;
        for (int a = 0; a < detailView.Count; a++)
        {
            // Find returns -1 when codeTableView has no row for this key, which counts as a miss
            // below.
            idpos = codeTableView.Find(detailView[a][StringTable.Lookup(29260)]);
            // A row also counts as a miss when the quantity column of the matched code row is
            // empty.
            if (idpos != -1 && !String.IsNullOrEmpty(codeTableView[idpos][StringTable.Lookup(162380)].ToString()))
            {
                // cantidad pedida
                detailView[a][StringTable.Lookup(162380)] = codeTableView[idpos][StringTable.Lookup(162380)];
                // porcentaje
                detailView[a][StringTable.Lookup(162391)] = codeTableView[idpos][StringTable.Lookup(162391)];
                // precio de venta
                detailView[a][StringTable.Lookup(226295)] = codeTableView[idpos][StringTable.Lookup(226295)];
            }
            else bandoc = false;
        }
        // Save stays enabled only if no detail row missed; with no detail rows at all, bandoc
        // stays true and save is enabled.
        if (bandoc)
            saveButton.Enabled = true;
        else
            saveButton.Enabled = false;
        // The grid is detached above and bound again only here, after all rows are filled in.
        gridControl.DataSource = detailView;
        RestoreCursor();
    }

    /// <summary>
    /// Any mode text other than the two compared here falls through to the delimited writer.
    /// </summary>
    private void ExportSelected(object sender, EventArgs e)
    {
        ShowWaitCursor();
        // segun el tipo de archivo a exportar
        if (exportModeBox.Text == StringTable.Lookup(722353))
        {
            ExportFixedWidthFile();
            return;
        }
        if (exportModeBox.Text == StringTable.Lookup(722364))
        {
            ExportCompactFile();
            return;
        }
        ExportDelimitedFile();
    }

    /// <summary>
    /// Writes one header line, one line per detail row and a closing line with the row count and
    /// the sum of the amounts.
    /// </summary>
    private void ExportDelimitedFile()
    {
        if (detailView.Count == 0)
            return;
        SaveFileDialog saveDialog = new SaveFileDialog();
        saveDialog.DefaultExt = StringTable.Lookup(674459);
        saveDialog.Filter = StringTable.Lookup(674529);
        int lineCount = 0;
        DateTime now = DateTime.Now;
        string fech1 = "";
        string fech2 = "";
        string hora = "";
        // Reads headerView rows by position (1 and 4 to 7 here, 2 and 3 below), so headerView must
        // hold at least eight rows.
        string nume1 = headerView[1][StringTable.Lookup(162535)].ToString().Trim();
        hora = now.ToString(StringTable.Lookup(722308));
        // Reorders the formatted current time by slicing it: two characters from index 8, two from
        // index 5, then four from index 0.
        fech2 = hora.Substring(8, 2) + hora.Substring(5, 2) + hora.Substring(0, 4);
        // hora is reused: after giving the date slices above, it now holds the time text written
        // at the end of the header.
        hora = now.ToString(StringTable.Lookup(722310));
        fech1 = datePicker.Value.ToString(StringTable.Lookup(722308));
        // The picker date is reordered with the same three slices as fech2.
        fech1 = fech1.Substring(8, 2) + fech1.Substring(5, 2) + fech1.Substring(0, 4);
        string dest = headerView[4][StringTable.Lookup(162535)].ToString().Trim();
        string tdoc = headerView[5][StringTable.Lookup(162535)].ToString().Trim();
        string serf = headerView[6][StringTable.Lookup(162535)].ToString().Trim();
        string cpag = headerView[7][StringTable.Lookup(162535)].ToString().Trim();
        decimal totb;
        totb = default(decimal);
        decimal totd;
        totd = default(decimal);
        if (saveDialog.ShowDialog() == DialogResult.OK && saveDialog.FileName.Length > 0)
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Text.StringBuilder sq;

            // The second argument false overwrites any existing file; Encoding.Unicode writes
            // UTF-16 text.
            StreamWriter writer = new StreamWriter(saveDialog.FileName, false,
                                                 System.Text.Encoding.Unicode);
            // graba encabezado
            sq = new System.Text.StringBuilder(string.Empty);
            sq.Append(StringTable.Lookup(722319));
            sq.Append(nume1);
            sq.Append(StringTable.Lookup(722322));
            sq.Append(headerView[2][StringTable.Lookup(162535)].ToString().Trim()); // codigo del cliente
            sq.Append(StringTable.Lookup(722322));
            sq.Append(headerView[3][StringTable.Lookup(162535)].ToString().Trim()); // nombre del cliente
            sq.Append(StringTable.Lookup(722322));
            // The header embeds the reordered current date followed by batchCode.
            sq.Append(StringTable.Lookup(722324) + fech2 + batchCode);
            sq.Append(StringTable.Lookup(722328));
            sq.Append(fech2);
            sq.Append(StringTable.Lookup(722322));
            sq.Append(hora);

            writer.WriteLine(sq.ToString());

            for (int i = 0; i < detailView.Count; i++)
            {
                lineCount++;
                // imprime datos de la GI
                totb = decimal.Parse(detailView[i][StringTable.Lookup(29684)].ToString());
                // totd sums each row's amount for the closing line; for amounts 10.5 and 4.5 it
                // ends at 15.0.
                totd = totd + totb;
                sq = new System.Text.StringBuilder(string.Empty);
                sq.Append(StringTable.Lookup(722333));
                sq.Append(nume1);
                sq.Append(StringTable.Lookup(722322));
                // lineCount starts at 1 on the first detail line and, after the loop, equals
                // detailView.Count.
                sq.Append(lineCount.ToString());
                sq.Append(StringTable.Lookup(722322));
                sq.Append(dest); // destino
                sq.Append(StringTable.Lookup(722322));
                sq.Append(detailView[i][StringTable.Lookup(226295)].ToString());
                sq.Append(StringTable.Lookup(722322));
                sq.Append(fech1);
                sq.Append(StringTable.Lookup(722328));
                sq.Append(StringTable.Lookup(722400));
                sq.Append(StringTable.Lookup(722322));
                sq.Append(detailView[i][StringTable.Lookup(31788)].ToString());
                sq.Append(StringTable.Lookup(722404));
                sq.Append(cpag);
                sq.Append(StringTable.Lookup(722417));
                sq.Append(serf);
                sq.Append(StringTable.Lookup(722424));
                sq.Append(StringTable.Lookup(722369));
                sq.Append(StringTable.Lookup(722322));
                // Each line carries its own amount; the closing line carries the running sum totd.
                sq.Append(FormatAmount(totb));
                sq.Append(StringTable.Lookup(722373));
                sq.Append(detailView[i][StringTable.Lookup(162380)].ToString());
                sq.Append(StringTable.Lookup(722322));
                sq.Append(StringTable.Lookup(349389) + detailView[i][StringTable.Lookup(162391)].ToString());
                sq.Append(StringTable.Lookup(722376));
                sq.Append(tdoc);
                sq.Append(StringTable.Lookup(722328));
                sq.Append(detailView[i][StringTable.Lookup(24073)].ToString());
                sq.Append(StringTable.Lookup(722380));
                writer.WriteLine(sq.ToString());
            }

            // envia el termino
            sq = new System.Text.StringBuilder(string.Empty);
            // The closing line repeats the final line count and total, so a reader can check them
            // against the detail lines.
            sq.Append(StringTable.Lookup(722395));
            sq.Append(lineCount.ToString());
            sq.Append(StringTable.Lookup(722322));
            sq.Append(FormatAmount(totd));

            writer.WriteLine(sq.ToString());


            writer.Flush();
            writer.Close();

            Cursor.Current = Cursors.Default;

            MessageBox.Show(StringTable.Lookup(722398), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
        }
    }
    /// <summary>
    /// Writes one header line and one line per detail row; counts and spaces are fixed, but the
    /// code and amount fields are written without padding.
    /// </summary>
    private void ExportFixedWidthFile()
    {
        if (detailView.Count == 0)
            return;
        SaveFileDialog saveDialog = new SaveFileDialog();
        saveDialog.DefaultExt = StringTable.Lookup(674459);
        saveDialog.Filter = StringTable.Lookup(674529);
        int cant = 0;
        DateTime hora = DateTime.Now;
        string fech1 = "";
        string fech2 = "";
        string fech3 = "";
        string nume1 = headerView[1][StringTable.Lookup(162535)].ToString().Trim();
        fech1 = datePicker.Value.ToString(StringTable.Lookup(722308));
        // Takes two characters each from index 2, 5 and 8 of the formatted picker date.
        fech2 = fech1.Substring(2, 2) + fech1.Substring(5, 2) + fech1.Substring(8, 2); //cin fecha de creacion u emision
        // The second date is the picker date plus three days, sliced the same way for fech3.
        fech1 = datePicker.Value.AddDays(3).ToString(StringTable.Lookup(722308));
        fech3 = fech1.Substring(2, 2) + fech1.Substring(5, 2) + fech1.Substring(8, 2); // fecha de vencimiento
        decimal total = 0;
        decimal totd = 0;
        cant = 0;
        // Totals are added up before the dialog opens, because the header line written first must
        // already carry the sum and the row count.
        for (int i = 0; i < detailView.Count; i++)
        {
            cant++;
            total = decimal.Parse(detailView[i][StringTable.Lookup(29684)].ToString());
            totd += total;
        }
        if (saveDialog.ShowDialog() == DialogResult.OK && saveDialog.FileName.Length > 0)
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Text.StringBuilder sq;

            StreamWriter writer = new StreamWriter(saveDialog.FileName, false,
                                                          System.Text.Encoding.Unicode);
            // graba encabezado
            sq = new System.Text.StringBuilder(string.Empty);
            sq.Append(StringTable.Lookup(721459)); // 1
            sq.Append(' ', 16);
            sq.Append('0', 6);
            sq.Append(' ', 14);
            sq.Append(headerView[2][StringTable.Lookup(162535)].ToString().Trim()); // codigo del cliente
            sq.Append(' ', 1);
            // Zero-fills the total to 15 characters; see FormatAmountPadded for how the digits are
            // built.
            sq.Append(FormatAmountPadded(totd, 15)); // total
            sq.Append(' ', 1);
            sq.Append(fech2);
            sq.Append(' ', 25);
            sq.Append(PadText(headerView[1][StringTable.Lookup(162535)].ToString().Trim(), 50)); // numero de guia
            sq.Append(fech3);
            sq.Append(PadNumber(cant, 18)); // cantidad de items
            sq.Append(headerView[4][StringTable.Lookup(162535)].ToString().Trim());
            sq.Append(' ', 5);
            writer.WriteLine(sq.ToString());
            // cant is reset so the detail lines number from 1 again, after the first loop used it
            // for the header count.
            cant = 0;
            for (int i = 0; i < detailView.Count; i++)
            {
                cant++;
                // Each row's amount is parsed again here, because the first loop kept only the
                // sum.
                total = decimal.Parse(detailView[i][StringTable.Lookup(29684)].ToString());
                // imprime datos de la GI
                sq = new System.Text.StringBuilder(string.Empty);
                sq.Append(StringTable.Lookup(721462)); // 2
                sq.Append(PadNumber(cant, 6));
                sq.Append(' ', 14);
                sq.Append(detailView[i][StringTable.Lookup(226295)].ToString()); // codigo del producto
                sq.Append(' ', 1);
                sq.Append(FormatAmountPadded(total, 15));
                sq.Append(' ', 1);
                sq.Append(fech2);
                sq.Append(' ', 25);
                sq.Append(PadText(detailView[i][StringTable.Lookup(24073)].ToString(), 50)); // descripcion del producto
                sq.Append(fech3);
                sq.Append('0', 6);
                sq.Append(' ', 164);
                sq.Append(StringTable.Lookup(721464));
                sq.Append(StringTable.Lookup(721464));
                sq.Append(StringTable.Lookup(721464));
                sq.Append(' ', 143);
                writer.WriteLine(sq.ToString());
            }
            writer.Flush();
            writer.Close();

            Cursor.Current = Cursors.Default;

            MessageBox.Show(StringTable.Lookup(722398), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
        }
    }
    /// <summary>
    /// Writes two header lines, one line per detail row and a closing line with the row count and
    /// the sum of the amounts.
    /// </summary>
    private void ExportCompactFile()
    {
        if (detailView.Count == 0)
            return;
        SaveFileDialog saveDialog = new SaveFileDialog();
        saveDialog.DefaultExt = StringTable.Lookup(674459);
        saveDialog.Filter = StringTable.Lookup(674529);
        int cant = 0;
        DateTime hora = DateTime.Now;
        string fech1 = "";
        string fech2 = "";
        string fech3 = "";
        // Uses headerView rows 1 and 2 only.
        string codalm = headerView[1][StringTable.Lookup(162535)].ToString().Trim();
        string tpodoc = headerView[2][StringTable.Lookup(162535)].ToString().Trim();
        fech2 = hora.ToString(StringTable.Lookup(722310));
        fech1 = datePicker.Value.AddDays(3).ToString(StringTable.Lookup(722308));
        // Takes four characters from index 0, then two from index 5 and two from index 8 of the
        // date three days after the picker date.
        fech3 = fech1.Substring(0, 4) + fech1.Substring(5, 2) + fech1.Substring(8, 2);
        decimal cndtot = 0;
        decimal cndacu = 0;
        cant = 0;
        for (int i = 0; i < detailView.Count; i++)
        {
            cant++;
            cndtot = decimal.Parse(detailView[i][StringTable.Lookup(29684)].ToString());
            cndacu += cndtot;
        }
        if (saveDialog.ShowDialog() == DialogResult.OK && saveDialog.FileName.Length > 0)
        {
            Cursor.Current = Cursors.WaitCursor;
            System.Text.StringBuilder sq;

            StreamWriter writer = new StreamWriter(saveDialog.FileName, false,
                                                          System.Text.Encoding.Unicode);
            // graba encabezado
            sq = new System.Text.StringBuilder(string.Empty);
            sq.Append(StringTable.Lookup(721414)); // 1
            sq.Append(PadText(codalm, 12)); // codigo del emisor
            sq.Append(PadText(codalm + fech3, 32)); // codigo del emisor + fecha en formato aaaammdd
            sq.Append(fech3); // fecha en formato aaaammdd
            sq.Append(fech2); // hora de hoy
            sq.Append(StringTable.Lookup(721418));
            sq.Append(' ', 32);
            writer.WriteLine(sq.ToString());
            sq = new System.Text.StringBuilder(string.Empty);
            sq.Append(StringTable.Lookup(721422)); //2
            sq.Append(StringTable.Lookup(721426));
            sq.Append(fech3); // fecha de carga, en format yyyymmdd
            sq.Append(PadText(tpodoc, 25)); // tipo de documento
            sq.Append(StringTable.Lookup(349389));
            // Takes the fourth character of tpodoc, then its first three below, so tpodoc must be
            // at least four characters long or Substring throws.
            sq.Append(tpodoc.Substring(3, 1)); // numero serie
            sq.Append(StringTable.Lookup(349389));
            sq.Append(tpodoc.Substring(0, 3)); // numero
            sq.Append(StringTable.Lookup(722400));
            sq.Append(FormatAmountPadded(cndacu, 15)); // valor total de las ventas
            sq.Append(StringTable.Lookup(349389));
            sq.Append(StringTable.Lookup(721430));
            // detailView.Count equals the number of detail lines written below, because one line
            // is written per row.
            sq.Append(PadNumber(detailView.Count, 6)); // cantidad de registros en el detalle
            sq.Append(PadText(tpodoc, 15));
            writer.WriteLine(sq.ToString());
            cant = 0;
            for (int i = 0; i < detailView.Count; i++)
            {
                cant++;
                cndtot = decimal.Parse(detailView[i][StringTable.Lookup(29684)].ToString());
                // imprime datos de la GI
                sq = new System.Text.StringBuilder(string.Empty);
                sq.Append(StringTable.Lookup(721505)); // 3
                // cant numbers the detail lines from 1 and is zero-filled to six characters.
                sq.Append(PadNumber(cant, 6));
                sq.Append(PadText(detailView[i][StringTable.Lookup(226295)].ToString(), 25)); // codigo del producto
                sq.Append(FormatAmountPadded(cndtot, 15));
                sq.Append(StringTable.Lookup(349389));
                sq.Append(StringTable.Lookup(722400));
                sq.Append(StringTable.Lookup(721430));
                sq.Append(StringTable.Lookup(721509));
                writer.WriteLine(sq.ToString());
            }
            sq = new System.Text.StringBuilder(string.Empty);
            // The closing line repeats the record count and the same total cndacu used in the
            // second header line.
            sq.Append(StringTable.Lookup(721513)); // 9
            sq.Append(StringTable.Lookup(721517));
            sq.Append(PadNumber(detailView.Count, 6));
            sq.Append(FormatAmountPadded(cndacu, 15));
            sq.Append(StringTable.Lookup(349389));
            writer.WriteLine(sq.ToString());

            writer.Flush();
            writer.Close();

            Cursor.Current = Cursors.Default;

            MessageBox.Show(StringTable.Lookup(722398), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
        }
    }

    /// <summary>
    /// Formats the amount, then removes the separator found by Lookup(686613) and keeps exactly two
    /// characters after it, for instance a text 12x30 with separator x gives 1230.
    /// </summary>
    private string FormatAmount(decimal total)
    {
        string tnum = "";
        string test = "";
        tnum = total.ToString(StringTable.Lookup(721522));
        int posi = tnum.IndexOf(StringTable.Lookup(686613));
        // If the separator is not found, test stays empty and an empty string is returned; if
        // fewer than two characters follow it, Substring throws.
        if (posi != -1)
        {
            test = tnum.Substring(0, posi);
            test = test + tnum.Substring(posi + 1, 2);
        }
        return test;
    }

    /// <summary>
    /// Builds the same digits as FormatAmount, then pads them on the left with zeros to elno
    /// characters.
    /// </summary>
    private string FormatAmountPadded(decimal total, int elno)
    {
        string res = "";
        string test = "";
        res = total.ToString(StringTable.Lookup(721522));
        int posi = res.IndexOf(StringTable.Lookup(686613));
        if (posi != -1)
        {
            test = res.Substring(0, posi);
            test = test + res.Substring(posi + 1, 2);
        }

        // With width 15 and eight digits, seven zeros are added; if the digits are longer than
        // elno the count is negative and Append throws ArgumentOutOfRangeException rather than
        // cutting the text.
        elno = elno - test.Length;
        System.Text.StringBuilder sq = new System.Text.StringBuilder(string.Empty);
        sq.Append('0', elno);
        sq.Append(test);
        return sq.ToString();
    }

    /// <summary>
    /// Formats the number, then pads it on the left with zeros to elno characters; a
    /// three-character result with elno 6 gets three zeros.
    /// </summary>
    private string PadNumber(int total, int elno)
    {
        string res = "";
        string test = "";
        res = total.ToString(StringTable.Lookup(665649));
        test = res;
        // The number is never cut, so a result longer than elno makes the count negative and
        // Append throws.
        elno = elno - res.Length;
        System.Text.StringBuilder sq = new System.Text.StringBuilder(string.Empty);
        sq.Append('0', elno);
        sq.Append(test);
        return sq.ToString();
    }

    /// <summary>
    /// Cuts the text to elno characters or pads it on the right with spaces, so the result is
    /// always exactly elno long; ABC with width 5 gives ABC plus two spaces.
    /// </summary>
    private string PadText(string total, int elno)
    {
        if (total.Length > elno) total = total.Substring(0, elno);
        elno = elno - total.Length;
        System.Text.StringBuilder sq = new System.Text.StringBuilder(string.Empty);
        sq.Append(total);
        // A text longer than elno is cut to the field width above, so the pad count is never
        // negative.
        sq.Append(' ', elno);
        return sq.ToString();
    }

    /// <summary>
    /// Keeps an owner form and a flag together, so that Invoke can later pass the flag to that
    /// form's ShowAfterDelay.
    /// </summary>
    private sealed class DeferredRefreshContext
    {
        /// <summary>
        /// Must be set before Invoke runs, since Invoke calls through it.
        /// </summary>
        public AccountReportForm Owner;
        /// <summary>
        /// Passed unchanged to ShowAfterDelay.
        /// </summary>
        public bool RefreshFlag;

        internal void Invoke()
        {
            Owner.ShowAfterDelay(RefreshFlag);
        }
    }
}
