using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
public partial class ChildPage05 : BaseForm
{
    private void LoadStockBalances()
    {
        double debit = 0;
        double credit = 0;
        double factor;
        double quantity = 0;
        double totalDebit = 0;
        double totalCredit = 0;
        double debitValue = 0;
        double creditValue = 0;
        int rowIndex = 0;
        int lookupIndex = 0;
        dgps.RowFilter = "";
        MainForm.ProgressBar.Visible = true;
        MainForm.ProgressBar.Value = 10;
        string bookCode = MainForm.LookupString(StringTable.Lookup(882028));
        string category = "";
        string subCategory = "";
        string categoryFilter = "";
        string categoryCondition = "";
        string selectedItem = comboBox1.SelectedValue.ToString();
        string itemFilter1 = "";
        string itemFilter2 = "";
        string itemFilter3 = "";
        if (!checkBox1.Checked)
        {
            itemFilter1 = StringTable.Lookup(939037) + selectedItem + StringTable.Lookup(737044);
            itemFilter2 = StringTable.Lookup(939130) + selectedItem + StringTable.Lookup(737044);
            itemFilter3 = StringTable.Lookup(990632) + selectedItem + StringTable.Lookup(737044);
        }
        string rangeFrom = EscapeSqlText(dgpp.Text);
        string rangeTo = EscapeSqlText(dgpo.Text);
        string codeRange1 = StringTable.Lookup(1004877) + rangeFrom + StringTable.Lookup(1004963) + rangeTo + StringTable.Lookup(737044);
        string codeRange2 = StringTable.Lookup(1004991) + rangeFrom + StringTable.Lookup(1004957) + rangeTo + StringTable.Lookup(737044);
        string codeRange3 = StringTable.Lookup(1004993) + rangeFrom + StringTable.Lookup(1005018) + rangeTo + StringTable.Lookup(737044);
        string codeRange4 = StringTable.Lookup(1004093) + rangeFrom + StringTable.Lookup(1004059) + rangeTo + StringTable.Lookup(737044);
        if (comboBox5.SelectedIndex != -1)
        {
            category = comboBox5.SelectedValue.ToString();
        }
        if (comboBox6.SelectedIndex != -1)
        {
            subCategory = comboBox6.SelectedValue.ToString();
        }
        if (category == StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(675823);
        }
        else if (category != StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(1004517) + category + StringTable.Lookup(737044);
        }
        else if (category == StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(1004541) + subCategory + StringTable.Lookup(737044);
        }
        else if (category != StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(1004517) + category + StringTable.Lookup(1004498) + subCategory + StringTable.Lookup(737044);
        }
        if (category == StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = "";
        }
        else if (category != StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = StringTable.Lookup(1003569) + category + StringTable.Lookup(737044);
        }
        else if (category == StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = StringTable.Lookup(1003521) + subCategory + StringTable.Lookup(737044);
        }
        else if (category != StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = StringTable.Lookup(1003569) + category + StringTable.Lookup(1003534) + subCategory + StringTable.Lookup(737044);
        }
        DateTime fromDate = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
        DateTime toDate = System.DateTime.Parse(dateTimePicker2.Value.AddDays(1.0).ToShortDateString());
        DateTime openingDate = System.DateTime.Today;
        dgps.RowFilter = "";
        OdbcCommand lastDateCommand = new OdbcCommand();
        lastDateCommand.Connection = MainForm.ConnectionPrimary;
        OdbcCommand openingCommand = new OdbcCommand();
        openingCommand.Connection = MainForm.ConnectionPrimary;
        if (checkBox1.Checked)
        {
            openingCommand.CommandText = StringTable.Lookup(990601);
        }
        else
        {
            openingCommand.CommandText = StringTable.Lookup(1003334) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(989951) + rangeFrom + StringTable.Lookup(1002739) + rangeTo + StringTable.Lookup(1002695);
            lastDateCommand.CommandText = StringTable.Lookup(1002696) + rangeFrom + StringTable.Lookup(961305) + selectedItem + StringTable.Lookup(675629);
        }
        openingCommand.Parameters.Add(StringTable.Lookup(28640), System.Data.Odbc.OdbcType.DateTime, 0).Value = fromDate;
        try
        {
            dgps.Table.Clear();
        }
        catch
        {
        }
        try
        {
            dgog.Clear();
        }
        catch
        {
        }
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            dgog.Load(openingCommand.ExecuteReader());
            if (dgog.Rows.Count == 0)
            {
                if (checkBox1.Checked)
                {
                    openingDate = dgpa;
                }
                else
                {
                    try
                    {
                        openingDate = DateTime.Parse(lastDateCommand.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        openingDate = dgpa;
                    }
                }
                openingCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
                try
                {
                    dgog.Load(openingCommand.ExecuteReader());
                }
                catch
                {
                }
            }
            else
            {
                openingDate = fromDate;
            }
        }
        catch
        {
        }
        dgod.Parameters[StringTable.Lookup(28640)].Value = openingDate;
        dgod.Parameters[StringTable.Lookup(28563)].Value = fromDate;
        MainForm.ProgressBar.Value = 50;
        MainForm.ConnectionPrimary.Close();
        dgps.RowFilter = "";
        if (dgoe.State == ConnectionState.Closed)
        {
            dgoe.Open();
        }
        dgod.CommandText = StringTable.Lookup(989954) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + categoryCondition + itemFilter1 + codeRange2 + StringTable.Lookup(989274) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(989060) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(988569) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryCondition + itemFilter2 + codeRange3 + StringTable.Lookup(987971);
        try
        {
            dgog.Load(dgod.ExecuteReader());
        }
        catch
        {
        }
        dgod.Parameters[StringTable.Lookup(28640)].Value = fromDate;
        dgod.Parameters[StringTable.Lookup(28563)].Value = toDate;
        dgod.CommandText = StringTable.Lookup(987415) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + categoryCondition + itemFilter1 + codeRange2 + StringTable.Lookup(987043);
        try
        {
            dgpg.fitz.Load(dgod.ExecuteReader());
        }
        catch
        {
        }
        dgod.CommandText = StringTable.Lookup(986406) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(985958);
        try
        {
            dgpg.fitz.Load(dgod.ExecuteReader());
        }
        catch
        {
        }
        dgod.CommandText = StringTable.Lookup(986026) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(985958);
        try
        {
            dgpg.fitz.Load(dgod.ExecuteReader());
        }
        catch
        {
        }
        if (MainForm.AccessLevel == 1)
        {
            dgod.CommandText = StringTable.Lookup(985580) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryCondition + itemFilter2 + codeRange3 + StringTable.Lookup(984245);
        }
        else if (MainForm.AccessLevel == 4)
        {
            dgod.CommandText = StringTable.Lookup(983670) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryCondition + itemFilter2 + codeRange3 + StringTable.Lookup(984245);
        }
        else
        {
            dgod.CommandText = StringTable.Lookup(983312) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryFilter + itemFilter2 + codeRange3 + StringTable.Lookup(984245);
        }
        try
        {
            dgpg.fitz.Load(dgod.ExecuteReader());
        }
        catch
        {
        }
        MainForm.ProgressBar.Value = 80;
        dgoe.Close();
        dgps.RowFilter = StringTable.Lookup(1047595) + bookCode + StringTable.Lookup(675629);
        for (int i = 0; i < dgps.Count; i++)
        {
            rowIndex = dgpr.Find(dgps[i][StringTable.Lookup(24433)]);
            if (rowIndex != -1 && dgps[i][StringTable.Lookup(101158)].ToString() != dgpr[rowIndex][StringTable.Lookup(101158)].ToString())
            {
                debit = 0;
                try
                {
                    debit = double.Parse(dgps[i][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                if (debit > 0)
                {
                    dgps[i][StringTable.Lookup(353272)] = dgps[i][StringTable.Lookup(552713)];
                    dgps[i][StringTable.Lookup(552713)] = debit;
                    dgps[i][StringTable.Lookup(101158)] = dgpr[rowIndex][StringTable.Lookup(101158)];
                }
                else
                {
                    try
                    {
                        debit = double.Parse(dgps[i][StringTable.Lookup(353170)].ToString());
                    }
                    catch
                    {
                    }
                    if (debit > 0)
                    {
                        dgps[i][StringTable.Lookup(353170)] = dgps[i][StringTable.Lookup(552725)];
                        dgps[i][StringTable.Lookup(552725)] = debit;
                        dgps[i][StringTable.Lookup(101158)] = dgpr[rowIndex][StringTable.Lookup(101158)];
                    }
                }
            }
        }
        dgps.RowFilter = StringTable.Lookup(1047580) + bookCode + StringTable.Lookup(675629);
        for (int j = 0; j < dgps.Count; j++)
        {
            factor = MainForm.GetRateFactor(dgps[j][StringTable.Lookup(24433)].ToString(), dgps[j][StringTable.Lookup(101158)].ToString());
            if (factor > 1)
            {
                debit = 0;
                credit = 0;
                try
                {
                    debit = double.Parse(dgps[j][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                try
                {
                    credit = double.Parse(dgps[j][StringTable.Lookup(353170)].ToString());
                }
                catch
                {
                }
                if (debit > 0)
                {
                    dgps[j][StringTable.Lookup(353272)] = Math.Round(debit * factor, MainForm.MaxItems, MainForm.RoundingMode);
                    dgps[j].EndEdit();
                }
                else if (credit > 0)
                {
                    dgps[j][StringTable.Lookup(353170)] = Math.Round(credit * factor, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
        }
        dgps.RowFilter = "";
        if (System.DateTime.Compare(openingDate, fromDate) == 0)
        {
            for (int k = 0; k < dgpt.Count; k++)
            {
                BindingContext[dgps].AddNew();
                rowIndex = BindingContext[dgps].Position;
                dgps[rowIndex][StringTable.Lookup(24248)] = fromDate;
                dgps[rowIndex][StringTable.Lookup(552841)] = bookCode;
                dgps[rowIndex][StringTable.Lookup(26167)] = dgpt[k][StringTable.Lookup(26167)];
                dgps[rowIndex][StringTable.Lookup(24433)] = dgpt[k][StringTable.Lookup(24433)];
                dgps[rowIndex][StringTable.Lookup(353272)] = dgpt[k][StringTable.Lookup(353272)];
                dgps[rowIndex][StringTable.Lookup(353170)] = dgpt[k][StringTable.Lookup(353170)];
                dgps[rowIndex][StringTable.Lookup(552828)] = dgpt[k][StringTable.Lookup(552828)];
                dgps[rowIndex][StringTable.Lookup(28831)] = dgpt[k][StringTable.Lookup(28831)];
                dgps[rowIndex][StringTable.Lookup(101158)] = dgpt[k][StringTable.Lookup(101158)];
                dgps[rowIndex].EndEdit();
            }
        }
        else
        {
            ArrayList codes = new ArrayList();
            ArrayList items = new ArrayList();
            dgpt.RowFilter = "";
            MainForm.FillDistinctValues(dgpt, StringTable.Lookup(26167), codes);
            dgpt.Sort = StringTable.Lookup(24433);
            string lastDescription = StringTable.Lookup(947937);
            for (int l = 0; l < codes.Count; l++)
            {
                dgpt.RowFilter = string.Format(StringTable.Lookup(1047679), codes[l].ToString());
                lastDescription = StringTable.Lookup(947937);
                for (int m = 0; m < dgpt.Count; m++)
                {
                    string description = dgpt[m][StringTable.Lookup(24433)].ToString();
                    if (lastDescription != description)
                    {
                        lastDescription = description;
                        items.Add(new LorveNia.MiscTable(codes[l].ToString(), description));
                    }
                }
            }
            dgpt.Sort = StringTable.Lookup(26167);
            LorveNia.MiscTable item = new LorveNia.MiscTable();
            MainForm.ProgressBar.Value = 1;
            for (int n = 0; n < items.Count; n++)
            {
                MainForm.ProgressBar.Value = n * 100 / items.Count;
                totalDebit = 0;
                totalCredit = 0;
                debitValue = 0;
                creditValue = 0;
                item = (LorveNia.MiscTable)items[n];
                dgpt.RowFilter = StringTable.Lookup(943635) + item.Code + StringTable.Lookup(1047630) + item.Description.Replace("'", "''") + StringTable.Lookup(675629);
                for (int row = 0; row < dgpt.Count; row++)
                {
                    quantity = 0;
                    try
                    {
                        quantity = (double)dgpt[row][StringTable.Lookup(353272)];
                        totalDebit += quantity;
                    }
                    catch
                    {
                    }
                    try
                    {
                        totalCredit += (double)dgpt[row][StringTable.Lookup(353170)];
                    }
                    catch
                    {
                    }
                    if (quantity > 0)
                    {
                        try
                        {
                            debitValue += (double)dgpt[row][StringTable.Lookup(552828)];
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            creditValue += (double)dgpt[row][StringTable.Lookup(552828)];
                        }
                        catch
                        {
                        }
                    }
                }
                if (totalDebit >= totalCredit)
                {
                    totalDebit -= totalCredit;
                    debitValue -= creditValue;
                    totalCredit = 0;
                }
                else
                {
                    totalCredit -= totalDebit;
                    debitValue = creditValue - debitValue;
                    totalDebit = 0;
                }
                if (totalDebit != 0 || totalCredit != 0)
                {
                    BindingContext[dgps].AddNew();
                    rowIndex = BindingContext[dgps].Position;
                    dgps[rowIndex][StringTable.Lookup(24248)] = fromDate;
                    dgps[rowIndex][StringTable.Lookup(552841)] = bookCode;
                    dgps[rowIndex][StringTable.Lookup(26167)] = item.Code;
                    dgps[rowIndex][StringTable.Lookup(24433)] = item.Description;
                    dgps[rowIndex][StringTable.Lookup(353272)] = totalDebit;
                    dgps[rowIndex][StringTable.Lookup(353170)] = totalCredit;
                    dgps[rowIndex][StringTable.Lookup(552828)] = debitValue;
                    lookupIndex = dgpr.Find(item.Description);
                    if (lookupIndex != -1)
                    {
                        dgps[rowIndex][StringTable.Lookup(28831)] = dgpr[lookupIndex][StringTable.Lookup(28831)];
                        dgps[rowIndex][StringTable.Lookup(101158)] = dgpr[lookupIndex][StringTable.Lookup(101158)];
                    }
                }
            }
        }
        dgpt.RowFilter = "";
        MainForm.ProgressBar.Value = 100;
    }

    private void LoadItemList()
    {
        dgpd.fauv.DefaultView.RowFilter = "";
        OdbcCommand odbcCommand = new OdbcCommand();
        odbcCommand.Connection = MainForm.ConnectionPrimary;
        if (MainForm.eker == StringTable.Lookup(681669))
        {
            odbcCommand.CommandText = StringTable.Lookup(1047713) + MainForm.SelectedCode;
        }
        else
        {
            odbcCommand.CommandText = StringTable.Lookup(1047148) + MainForm.SelectedCode;
        }
        try
        {
            dgpd.fauv.Clear();
        }
        catch
        {
        }
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            dgpd.fauv.Load(odbcCommand.ExecuteReader());
        }
        catch
        {
        }
        MainForm.ConnectionPrimary.Close();
        MainForm.ProgressBar.Value = 100;
    }

    private void LoadStockItems()
    {
        dgpg.fitv.DefaultView.RowFilter = "";
        object[] key = new object[2];
        key[0] = StringTable.Lookup(752642);
        try
        {
            dgpg.fitv.Clear();
        }
        catch
        {
        }
        if (dgoe.State == ConnectionState.Closed)
        {
            dgoe.Open();
        }
        if (checkBox1.Checked)
        {
            try
            {
                dgpg.fitv.Load(dgob.ExecuteReader());
            }
            catch
            {
            }
        }
        else
        {
            dgoa.Parameters[StringTable.Lookup(26167)].Value = comboBox1.SelectedValue.ToString();
            try
            {
                dgpg.fitv.Load(dgoa.ExecuteReader());
            }
            catch
            {
            }
        }
        dgoe.Close();
        MainForm.ProgressBar.Value = 40;
        int index = 0;
        for (int i = 0; i < dgpg.fitv.DefaultView.Count; i++)
        {
            key[1] = dgpg.fitv.DefaultView[i][StringTable.Lookup(26167)];
            index = dgpe.Find(key);
            if (index != -1)
            {
                if (MainForm.eker == StringTable.Lookup(681669))
                {
                    dgpg.fitv.DefaultView[i][StringTable.Lookup(26167)] = dgpe[index][StringTable.Lookup(28831)];
                }
                else
                {
                    dgpg.fitv.DefaultView[i][StringTable.Lookup(26167)] = dgpe[index][StringTable.Lookup(226467)];
                }
            }
            dgpg.fitv.DefaultView[i].EndEdit();
        }
        MainForm.ProgressBar.Value = 100;
    }
    private void LoadItemMovements()
    {
        dgoc.CommandText = StringTable.Lookup(1046575) + MainForm.SelectedCode + StringTable.Lookup(1046035) + dgpp.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(929232) + dgpo.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
        MainForm.ProgressBar.Value = 40;
        if (dgoe.State == ConnectionState.Closed)
        {
            dgoe.Open();
        }
        try
        {
            dgpg.fitm.Clear();
            dgpg.fitm.Load(dgoc.ExecuteReader());
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, MainForm.ekel, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        dgoe.Close();
        MainForm.ProgressBar.Value = 100;
    }
    private void BuildLabelRows()
    {
        MainForm.ProgressBar.Value = 30;
        try
        {
            dgpd.faux.Clear();
        }
        catch
        {
        }
        if (dgop.Count > 0)
        {
            dgop.Table.Clear();
        }
        dgnz.Parameters[StringTable.Lookup(1007429)].Value = textBox2.Text;
        dgnz.Parameters[StringTable.Lookup(1007437)].Value = textBox3.Text;
        if (dgoe.State == ConnectionState.Closed)
        {
            dgoe.Open();
        }
        try
        {
            dgpd.faux.Load(dgnz.ExecuteReader());
        }
        catch
        {
        }
        dgoe.Close();
        MainForm.ProgressBar.Value = 50;
        int copies = 1;
        int position;
        int labelCount = 0;
        try
        {
            copies = int.Parse(textBox1.Text);
        }
        catch
        {
        }
        int count = dgpi.Count;
        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < copies; j++)
                {
                    BindingContext[dgop].AddNew();
                    position = BindingContext[dgop].Position;
                    dgop[position][StringTable.Lookup(101296)] = dgpi[i][StringTable.Lookup(25507)];
                    dgop[position].EndEdit();
                }
            }
        }
        else
        {
            try
            {
                labelCount = int.Parse(textBox3.Text);
            }
            catch
            {
            }
            if (labelCount > 100)
            {
                labelCount = 100;
            }
            string code = textBox2.Text;
            for (int k = 0; k < labelCount; k++)
            {
                for (int l = 0; l < copies; l++)
                {
                    BindingContext[dgop].AddNew();
                    position = BindingContext[dgop].Position;
                    dgop[position][StringTable.Lookup(101296)] = code;
                    dgop[position].EndEdit();
                }
                code = (code.Length >= 3) ? code.Substring(0, code.Length - 3) + dgoz.NextNumber(code.Substring(code.Length - 3, 3)) : dgoz.NextNumber(code);
            }
        }
        MainForm.ProgressBar.Value = 100;
    }
    private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
    {
        if (checkBox1.Checked)
        {
            comboBox1.Enabled = false;
            return;
        }
        comboBox1.Enabled = true;
    }
    private void DesignReport()
    {
        Cursor.Current = Cursors.WaitCursor;
        DataSet dataSet = new DataSet();
        dgnt = new StockReport();
        dgoz.LoadReportLayout(dgnt, int.Parse(comboBox4.SelectedValue.ToString()));
        string text = dgnt.Tag.ToString();
        if (text == StringTable.Lookup(26167))
        {
            DataTable table = dgpd.faym[StringTable.Lookup(358183)].Clone();
            dataSet.Tables.Add(table);
            dgnt.DataSource = dataSet;
            dgnt.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006883))
        {
            DataTable table = dgpg.fiuv[StringTable.Lookup(358183)].Clone();
            dataSet.Tables.Add(table);
            dgnt.DataSource = dataSet;
            dgnt.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006831) || text == StringTable.Lookup(1007445) || text == StringTable.Lookup(553208) || text == StringTable.Lookup(1046114) || text == StringTable.Lookup(1006740) | text == StringTable.Lookup(1006756) || text == StringTable.Lookup(1007520) || text == StringTable.Lookup(1006816) || text == StringTable.Lookup(1007535))
        {
            DataTable table = dgpg.fiuv[StringTable.Lookup(553208)].Clone();
            dataSet.Tables.Add(table);
            dgnt.DataSource = dataSet;
            dgnt.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006842) | text == StringTable.Lookup(1006796))
        {
            DataTable table = dgpg.fiuv[StringTable.Lookup(553221)].Clone();
            dataSet.Tables.Add(table);
            dgnt.DataSource = dataSet;
            dgnt.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006903))
        {
            DataTable table = dgpd.faym[StringTable.Lookup(357507)].Clone();
            dataSet.Tables.Add(table);
            dgnt.DataSource = dataSet;
            dgnt.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(357521))
        {
            DataTable table = dgpd.faym[StringTable.Lookup(357521)].Clone();
            dataSet.Tables.Add(table);
            dgnt.DataSource = dataSet;
            dgnt.DataMember = table.TableName;
        }
        else if (!(text == StringTable.Lookup(765546)))
        {
            DataTable table = dgop.Table.Clone();
            dataSet.Tables.Add(table);
            dgnt.DataSource = dataSet;
            dgnt.DataMember = table.TableName;
        }
        LorveNia.ReportDesigner dialog = new LorveNia.ReportDesigner();
        dialog.iID = int.Parse(comboBox4.SelectedValue.ToString());
        dialog.szRepType = dgoq;
        dialog.xrDesignPanel.OpenReport(dgnt);
        try
        {
            dialog.ShowDialog();
        }
        finally
        {
            if (!string.IsNullOrEmpty(dialog.szNewName))
            {
                RefreshReportList(dialog.szNewName);
            }
            dialog.Dispose();
        }
    }

    private void RefreshReportList(string reportName)
    {
        if (comboBox4.SelectedIndex != -1)
        {
            dgom = false;
            comboBox4.DataSource = dgot;
            dgos.Clear();
            dgoz.LoadReportList(dgoq, dgos);
            comboBox4.DataSource = dgos;
            comboBox4.SelectedIndex = comboBox4.FindString(reportName);
            dgom = true;
        }
    }

    private void RefreshButton_Click(object sender, System.EventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        MainForm.ProgressBar.Visible = true;
        dgrb();
        MainForm.ProgressBar.Visible = false;
        Cursor.Current = Cursors.Default;
    }
}
