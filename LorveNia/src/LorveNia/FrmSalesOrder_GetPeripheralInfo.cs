/*
 * Copies eight peripheral fields, from Brand to Remarks, into the current ytt master row from the
 * customer that is current in ytu. The index of yvy chooses the source. Index 0 copies the
 * customer row's Def_ columns. Indexes 1 to 4 read the columns with prefix A_, K_, S_ or T_ from
 * [S-Code] for the customer's c_no. yqo is set to false while the fields are written and back to
 * true after EndEdit.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// Any exception from GetPeripheralInfo is dropped here, so a failed copy shows no message.
        /// </summary>
        private void PeripheralInfo_Changed(object sender, EventArgs e)
        {
            try
            {
                GetPeripheralInfo();
            }
            catch
            {
            }
        }

        private void GetPeripheralInfo()
        {
            // Nothing happens unless yqn is set and both ytt and ytu have rows.
            if (!yqn || ytt.Count == 0 || ytu.Count == 0)
            {
                return;
            }

            // EditRecord runs only when yqh and yqf are both false.
            if (!yqh && !yqf)
            {
                EditRecord();
            }

            yqo = false;

            string[] psFields = { "Brand", "Terms", "Maker", "Country", "Transportation", "DelayedCharges", "Insurance", "Remarks" };
            string[] psPrefixes = { "A_", "K_", "S_", "T_" };

            OdbcCommand ocPeriInfo = new OdbcCommand();
            ocPeriInfo.Connection = FrmMain.ConnectionStd;
            int iPosition = this.BindingContext[ytu].Position;
            ypv = (DataRowView)this.BindingContext[ytt].Current;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            switch (yvy.SelectedIndex)
            {
                case 0:
                    foreach (string sField in psFields)
                    {
                        ypv[sField] = ytu[iPosition]["Def_" + sField];
                    }
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    // For index 2, sPrefix is K_ and the query selects K_Brand, K_Terms and the
                    // rest of the K_ columns, in the order of psFields.
                    string sPrefix = psPrefixes[yvy.SelectedIndex - 1];
                    string sColumns = "";
                    foreach (string sField in psFields)
                    {
                        sColumns += (string.IsNullOrEmpty(sColumns) ? "" : ", ") + sPrefix + sField;
                    }

                    ocPeriInfo.CommandText = "SELECT " + sColumns + " FROM [S-Code] WHERE Code = ?";
                    ocPeriInfo.Parameters.Add("Code", OdbcType.NVarChar).Value = ytu[iPosition]["c_no"].ToString().Trim();
                    ypp = ocPeriInfo.ExecuteReader();
                    // Only the first matching row is used. A missing column throws inside the try,
                    // which keeps the fields copied up to that point.
                    if (ypp.Read())
                    {
                        try
                        {
                            foreach (string sField in psFields)
                            {
                                ypv[sField] = ypp[sPrefix + sField];
                            }
                        }
                        catch
                        {
                        }
                    }
                    ypp.Close();
                    break;
                default:
                    break;
            }

            ypv.EndEdit();
            yqo = true;
            FrmMain.ConnectionStd.Close();
        }
    }
}
