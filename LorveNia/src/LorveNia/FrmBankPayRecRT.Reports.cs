/*
 * Builds the data sources for the report designer and reloads the report-template lists for the
 * bank payment and receipt form. OpenReport clones empty schemas that match the chosen report's
 * Tag and opens ReportDesigner modally. If a new template name comes back, it calls SelectReport,
 * which refills the lists through PaymentsFromBank or ReceiptsFromBank depending on awjt and
 * selects that name. Both fill methods rebuild awks and awkt through
 * objGeneralPurpose.SetComboBoxRep and rebind awmt and awnw to awks. refresh reloads
 * awnc.MiscTable from awie, fills one bank account list chosen by comboBox12, then calls
 * AssignNewChequeNumber.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmBankPayRecRT : MDIForm
    {
        #region Function

        private void OpenReport()
        {
            string ReportName = "";
            this.awrt = ReportName;

            Cursor kursor = Cursors.WaitCursor;
            Cursor.Current = kursor;

            rptAccount = new RepAccount();
            // The selected value of awmt must parse as an integer, or int.Parse throws before any
            // designer opens.
            objGeneralPurpose.CreateReport(rptAccount, int.Parse(awmt.SelectedValue.ToString()));

            string Tag = rptAccount.Tag.ToString();

            // Clone copies only the schema, so the designer gets the columns without any rows.
            if (Tag == "dt")
            {
                DataSet dss = new DataSet();
                DataTable dt1 = awnl.Table.Clone();
                dss.Tables.Add(dt1);
                rptAccount.DataSource = dss;
                rptAccount.DataMember = dt1.TableName.ToString();
            }
            else if (Tag == "Statement")
            {
                // Create the Data Set.
                BDDataSet1 BankData = new BDDataSet1();

                // Create the Master Table.
                DataTable trn = dsPrint.Tables["trn"].Clone(); 
                // A cloned table belongs to no DataSet, which lets it be added here; dsPrint's own
                // table is still in dsPrint and could not be added.
                BankData.Tables.Add(trn);

                // Create the detail table
                DataTable StatLine = dsPrint.Tables["StatLine"].Clone(); 
                BankData.Tables.Add(StatLine);

                // The relationship.
                DataColumn trnparent = BankData.Tables["trn"].Columns["SeqNum"];
                DataColumn StatLineChild = BankData.Tables["StatLine"].Columns["SeqNum"];
                // Links each trn row to its StatLine rows by SeqNum, so detail lines can print
                // under their master row.
                DataRelation drl = new DataRelation("rel",trnparent, StatLineChild);

                // Relationship.
                BankData.Relations.Add(drl);
                rptAccount.DataSource = BankData;
                // Sets trn as the master member and reaches StatLine through the relation.
                rptAccount.DataMember = "trn";
            }
            else
            {
                DataTable dt = awmu.Table.Clone();
                rptAccount.DataSource = dt;
            }

            ReportDesigner designer = new ReportDesigner();
            // The designer gets the same template ID as CreateReport and the template type in
            // awkq, which the fill methods last set.
            designer.iID = int.Parse(awmt.SelectedValue.ToString());
            designer.szRepType = awkq;

            designer.xrDesignPanel.OpenReport(rptAccount);
             
            // The finally block still disposes the designer and reselects a saved name if
            // ShowDialog throws.
            try
            {
                designer.ShowDialog();
            }
            finally
            {
                // A non-empty szNewName reloads the lists so the newly saved template can be found
                // and selected.
                if (!String.IsNullOrEmpty(designer.szNewName))
                SelectReport(designer.szNewName);
                    
                designer.Dispose();
            }
        }
        
        private void SelectReport(string tmpltName)
        {
            if (awli.SelectedIndex == 0)
            {
                if (awmt.SelectedIndex != -1)
                {
                    if (awjt == true)
                    PaymentsFromBank(false);
                    else
                    ReceiptsFromBank(false);

                    // FindString returns -1 when the name is missing, which clears the selection.
                    // awnw takes awmt's index because both are bound to the same awks list.
                    awmt.SelectedIndex = awmt.FindString(tmpltName);
                    awnw.SelectedIndex = awmt.FindString(tmpltName);
                }
            }
        }

        private void PaymentsFromBank(bool refresh)
        {
            if (!refresh)
            {
                // The combos are pointed at a copy while awks is emptied and refilled below.
                ArrayList alTemp = (ArrayList)awks.Clone();
            
                awmt.DataSource = alTemp;
                awnw.DataSource = alTemp;

                awku.Clear();
                awks.Clear();
                awkt.Clear(); 
            }

            objGeneralPurpose.SetComboBoxRep(REPORT_DESIGN.DESIGN_PAYMENT, awks);

            MiscTable mt = new MiscTable();
            for (int i = 0; i < awks.Count; i++)
            {
                mt = (MiscTable)awks[i];
                // awku keeps one entry per template with its type, in the same order as awks.
                awku.Add(new MiscTable(REPORT_DESIGN.DESIGN_PAYMENT, mt.Description));
            }

            // DESIGN_BOTH templates are appended after the payment ones, and awkt serves as the
            // scratch list.
            objGeneralPurpose.SetComboBoxRep(REPORT_DESIGN.DESIGN_BOTH, awkt);
            for (int i = 0; i < awkt.Count; i++)
            {
                mt = (MiscTable)awkt[i];
                awku.Add(new MiscTable(REPORT_DESIGN.DESIGN_BOTH, mt.Description));
                awks.Add(mt);
            }

            // awkt still holds the DESIGN_BOTH entries already copied into awks, so it is cleared
            // before the BANKPAYRT load.
            awkt.Clear();
            objGeneralPurpose.SetComboBoxRep(RT_REPORT.BANKPAYRT, awkt);
            for (int i = 0; i < awkt.Count; i++)
            {
                mt = (MiscTable)awkt[i];
                awku.Add(new MiscTable(RT_REPORT.BANKPAYRT, mt.Description));
                awks.Add(mt);
            }

            // Example: 2 payment, 1 both and 1 BANKPAYRT template give awks and awku 4 entries
            // each, and awkt ends as a copy of awks.
            awkt = (ArrayList)awks.Clone();
            awkq = REPORT_DESIGN.DESIGN_PAYMENT;
          
            awmt.DataSource = awks;
            awnw.DataSource = awks;
        }

        private void ReceiptsFromBank(bool refresh)
        {
            if (!refresh)
            {
                ArrayList alTemp = (ArrayList)awks.Clone();
            
                awmt.DataSource = alTemp;
                awnw.DataSource = alTemp;

                awks.Clear();
                awkt.Clear();
            }

            // Receipts use only DESIGN_BOTH templates and leave awku untouched.
            objGeneralPurpose.SetComboBoxRep(REPORT_DESIGN.DESIGN_BOTH, awks);
            awkt = (ArrayList)awks.Clone();
            awkq = REPORT_DESIGN.DESIGN_BOTH;

            awmt.DataSource = awks;
            awnw.DataSource = awks;
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            string repName = "";
            // SelectedIndex 0 to 2 maps to cases 1 to 3. With no selection, -1 becomes 0, repName
            // stays empty, and nothing is refreshed.
            switch (comboBox12.SelectedIndex + 1)
            {
                case 1: repName = REPORT_DESIGN.DESIGN_STATEMENT;
                        break;
                case 2: repName = REPORT_DESIGN.DESIGN_CHECK;
                        break;
                case 3: repName = REPORT_DESIGN.DESIGN_STUB;
                        break;
                default:
                       break;
            }

            if (!String.IsNullOrEmpty(repName))
                {
                    awjv = true;
                    objGeneralPurpose.RefreshAutoSize(this, repName);
                }
        }

        private void refresh()
        {
            awjl = false;
            // The shared connection is opened only when closed, and it is closed again after the
            // load.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            try
            {
                if (awnc.MiscTable.Rows.Count > 0)
                    awnc.MiscTable.Clear();
                // Any exception from the load is caught and ignored, so the table can be left
                // cleared.
                awnc.MiscTable.Load(awie.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionStd.Close();
            // The data source is cleared before the display and value members are set.
            awmw.DataSource = null;
            awmw.DisplayMember = "Description";
            awmw.ValueMember = "ID";
            switch (comboBox12.SelectedIndex + 1)
            {
                case 1:
                    awkz.Clear();
                    FillMiscList(DMUpdateBankRecAccts.UD_CONSOLIDATEBANK_ACCT_DB, awkz);
                    if (awkz.Count == 0)
                    {
                        // An empty consolidated list gets one entry with an empty ID and the "All"
                        // word. The national list in case 2 gets no such entry.
                        awkz.Add(new MiscTable(string.Empty, FrmMain.GetWord(Words.All)));
                    }
                    break;
                case 2:
                    awla.Clear();
                    FillMiscList(DMUpdateBankRecAccts.UD_NATIONALBANK_ACCT_DB, awla);
                    break;
                case 3:
                    awlb.Clear();
                    FillMiscList(DMUpdateBankRecAccts.UD_INTERNATIONALBANK_ACCT_DB, awlb);
                    if(awlb.Count == 0)
                    {
                        awlb.Add(new MiscTable(string.Empty, FrmMain.GetWord(Words.All)));

                    }
                    break;
                default:
                    break;
            }
            // Runs after the account lists are refilled, in every case including no selection.
            AssignNewChequeNumber();
        }
        private void AddTabImage(object sender, PaintEventArgs e)
        {
            objGeneralPurpose.PaintTab(sender, e);
        }
        #endregion
    }
}
