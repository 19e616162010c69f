/*
 * Writes an inventory voucher held in the form's data views back to the database through ODBC
 * command fields whose parameters are filled and run here, and deletes a voucher together with its
 * dependent rows. SaveHeader checks the stored timestamp of the current dvInventory row against
 * the one loaded with it before running the header update, and calls CancelEdits when they differ.
 * SaveDetails turns the row states of five child views (dvLocations, dvPriceLevels, alcn, ally,
 * aldm) into delete, insert and update statements, one row at a time. UpdateCosts reads cost
 * figures for the voucher number in almy and passes them to a single update. DeleteRecord runs its
 * statements inside one ReadCommitted transaction on FrmMain.ConnectionStd, and AbortDelete
 * records each failure and rolls back. The methods share drvSelect, the reader field akwx and the
 * form's edit flags bNew, bEdit, HasChanged, CantallowEscape and akxs.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

namespace LorveNia
{
    public partial class FrmInventory : MDIForm
    {

        /// <summary>
        /// Copies the form's selector and date values into the current voucher row, then sends the
        /// whole row through akvr, but only when the stored timestamp still matches the one this
        /// row was loaded with. If the update throws, a warning is shown and the row's own
        /// TimeStamp is left unchanged, so the next attempt compares against the same value.
        /// </summary>
        private void SaveHeader()
        {
            // Both stamps start as the current time, so when akwv returns no row neither is
            // replaced and the comparison below works on these two start-up values.
            DateTime rdStdTimeStamp = DateTime.Now;
            DateTime rdTimeStamp = DateTime.Now;
            // rsSCN stays empty unless the stored row is read; it is used only in the conflict
            // message.
            string rsSCN = string.Empty;

            string sStdTimeStamp = string.Empty;
            string sTimeStamp = string.Empty;

            // drvSelect is a shared field; resetting it here from the dvInventory binding makes
            // every later read and write in this method target the row that currently has focus.
            drvSelect = (DataRowView)BindingContext[dvInventory].Current;

            akwv.Parameters[LorveNiaColumnName.Stock_ID].Value = drvSelect[LorveNiaColumnName.Stock_ID];
            // akwv must return the stored timestamp in column 0 and the SCN in column 1 for the
            // given Stock_ID; only the first row is read.
            akwx = akwv.ExecuteReader();
            if (akwx.Read())
            {
                // Any failing cast or read here, such as a DBNull in the row's TimeStamp or in
                // either reader column, lands in the catch. If the row's own TimeStamp cast fails
                // first, rdTimeStamp still holds the start-up time and the stored stamp is set to
                // it, so the check below passes and the update proceeds.
                try
                {
                    rdTimeStamp = (DateTime)drvSelect[LorveNiaColumnName.TimeStamp];
                    rdStdTimeStamp = akwx.GetDateTime(0);
                    rsSCN = akwx.GetString(1);
                }
                catch
                {
                    rdStdTimeStamp = rdTimeStamp;
                };
            };
            // Closing the reader here frees akwx and the connection before akvr executes further
            // down.
            akwx.Close();

            // The stamps are compared as text in the DateTime2 display format, so they count as
            // equal when they agree to the precision that format shows; if the format omits
            // milliseconds, for example, 10:15:30.120 and 10:15:30.870 match.
            sStdTimeStamp = rdStdTimeStamp.ToString(LorveNiaFieldDisplayFormat.DateTime2);
            sTimeStamp = rdTimeStamp.ToString(LorveNiaFieldDisplayFormat.DateTime2);

            // Centered must hold a bool in the row; this cast has no try block around it.
            bool blnCentered = (bool)drvSelect[LorveNiaColumnName.Centered];

            try
            {

                // When alcs has no selection, SelectedValue is null, ToString throws and the empty
                // catch leaves Location_ID as it was.
                drvSelect[LorveNiaColumnName.Location_ID] = alcs.SelectedValue.ToString();
            }
            catch
            {
            };

            // An uncentered voucher gets the location just chosen as its new location; a centered
            // one takes the Location_ID of the first allz row and keeps its previous
            // New_Location_ID when allz is empty.
            if (!blnCentered)
            {
                drvSelect[LorveNiaColumnName.New_Location_ID] = drvSelect[LorveNiaColumnName.Location_ID];
            }
            else
            {
                if (allz.Count > 0)
                {
                    drvSelect[LorveNiaColumnName.New_Location_ID] = allz[0][LorveNiaColumnName.Location_ID];
                }
            };

            // Trimming the transaction type keeps trailing spaces from defeating the comparisons
            // with the type constants below.
            string s = drvSelect[LorveNiaColumnName.Inv_Tran_ID].ToString().Trim();

            // The non-short-circuit & evaluates all three tests, which have no side effects, so
            // the result equals that of &&. Only an uncentered voucher whose type is neither INP
            // nor PRD takes its warehouse from alcs; an uncentered INP voucher, or any centered
            // one, takes it from alcr.
            if (!blnCentered & s != LorveNiaInventoryTransactionType.INP &
                s != LorveNiaInventoryTransactionType.PRD)
            {
                try
                {
                    drvSelect[LorveNiaColumnName.WareHouse_ID] = alcs.SelectedValue.ToString();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    drvSelect[LorveNiaColumnName.WareHouse_ID] = alcr.SelectedValue.ToString();
                }
                catch
                {
                };
            };

            try
            {
                // As with the location, a null aldp selection throws inside the try and leaves
                // Currency_ID unchanged.
                drvSelect[LorveNiaColumnName.Currency_ID] = aldp.SelectedValue.ToString();
            }
            catch
            {
            };

            // Involved becomes true for OUI vouchers and false for every other type, overwriting
            // whatever the row held.
            if (s == LorveNiaInventoryTransactionType.OUI)
            {
                drvSelect[LorveNiaColumnName.Involved] = true;
            }
            else
            {
                drvSelect[LorveNiaColumnName.Involved] = false;
            };

            // Taking .Date drops the time of day from both pickers, so both dates are stored at
            // midnight.
            drvSelect[LorveNiaColumnName.Inv_Date] = dateRegDate.Value.Date;
            drvSelect[LorveNiaColumnName.Tran_Date] = dateChangeDate.Value.Date;

            // EndEdit commits the pending edit so the values set above are part of the row's
            // current version before they are copied into akvr's parameters.
            drvSelect.EndEdit();

            // Every akvr parameter is taken from the committed row except Employee_ID, which comes
            // from FrmMain.psEmployee_id, and TimeStamp, which comes from FrmMain.pdTimeStamp.
            akvr.Parameters[LorveNiaParameter.Employee_ID].Value = FrmMain.psEmployee_id;
            akvr.Parameters[LorveNiaColumnName.Inv_Tran_ChineseDescription].Value = drvSelect[LorveNiaColumnName.Inv_Tran_ChineseDescription];
            akvr.Parameters[LorveNiaColumnName.Inv_Tran_Description].Value = drvSelect[LorveNiaColumnName.Inv_Tran_Description];
            akvr.Parameters[LorveNiaColumnName.Currency_ID].Value = drvSelect[LorveNiaColumnName.Currency_ID];
            akvr.Parameters[LorveNiaColumnName.Ex_Rate].Value = drvSelect[LorveNiaColumnName.Ex_Rate];
            akvr.Parameters[LorveNiaColumnName.Function_ID].Value = drvSelect[LorveNiaColumnName.Function_ID];
            akvr.Parameters[LorveNiaColumnName.Remark].Value = drvSelect[LorveNiaColumnName.Remark];
            akvr.Parameters[LorveNiaColumnName.Involved].Value = drvSelect[LorveNiaColumnName.Involved];
            akvr.Parameters[LorveNiaColumnName.Remark_1].Value = drvSelect[LorveNiaColumnName.Remark_1];
            akvr.Parameters[LorveNiaColumnName.New_WareHouse_ID].Value = drvSelect[LorveNiaColumnName.New_WareHouse_ID];
            akvr.Parameters[LorveNiaColumnName.Centered].Value = drvSelect[LorveNiaColumnName.Centered];
            akvr.Parameters[LorveNiaColumnName.Ex_Rate_Unit].Value = drvSelect[LorveNiaColumnName.Ex_Rate_Unit];
            akvr.Parameters[LorveNiaColumnName.Company_ID].Value = drvSelect[LorveNiaColumnName.Company_ID];
            akvr.Parameters[LorveNiaColumnName.Inv_Tran_ID].Value = drvSelect[LorveNiaColumnName.Inv_Tran_ID];
            akvr.Parameters[LorveNiaColumnName.Job_ID].Value = drvSelect[LorveNiaColumnName.Job_ID];
            akvr.Parameters[LorveNiaColumnName.Main_Job_ID].Value = drvSelect[LorveNiaColumnName.Main_Job_ID];
            akvr.Parameters[LorveNiaColumnName.Document_ID].Value = drvSelect[LorveNiaColumnName.Document_ID];
            akvr.Parameters[LorveNiaColumnName.SCN].Value = drvSelect[LorveNiaColumnName.SCN];
            akvr.Parameters[LorveNiaColumnName.Network_ID].Value = drvSelect[LorveNiaColumnName.Network_ID];
            akvr.Parameters[LorveNiaColumnName.Sup_Cust_ID].Value = drvSelect[LorveNiaColumnName.Sup_Cust_ID];
            akvr.Parameters[LorveNiaColumnName.Inv_Serial_No].Value = drvSelect[LorveNiaColumnName.Inv_Serial_No];
            akvr.Parameters[LorveNiaColumnName.Print_On_SO].Value = drvSelect[LorveNiaColumnName.Print_On_SO];
            akvr.Parameters[LorveNiaColumnName.Print_On_PO].Value = drvSelect[LorveNiaColumnName.Print_On_PO];
            akvr.Parameters[LorveNiaColumnName.Location_ID].Value = drvSelect[LorveNiaColumnName.Location_ID];
            akvr.Parameters[LorveNiaColumnName.WareHouse_ID].Value = drvSelect[LorveNiaColumnName.WareHouse_ID];
            akvr.Parameters[LorveNiaColumnName.Relation_Transaction].Value = drvSelect[LorveNiaColumnName.Relation_Transaction];
            akvr.Parameters[LorveNiaColumnName.Inv_Date].Value = drvSelect[LorveNiaColumnName.Inv_Date];
            akvr.Parameters[LorveNiaColumnName.Tran_Date].Value = drvSelect[LorveNiaColumnName.Tran_Date];

            akvr.Parameters[LorveNiaColumnName.Job_Employee_ID].Value = drvSelect[LorveNiaColumnName.Job_Employee_ID];
            akvr.Parameters[LorveNiaColumnName.Customer_PO_Number].Value = drvSelect[LorveNiaColumnName.Customer_PO_Number];
            akvr.Parameters[LorveNiaColumnName.Department_ID].Value = drvSelect[LorveNiaColumnName.Department_ID];

            akvr.Parameters[LorveNiaColumnName.Attention_ID].Value = drvSelect[LorveNiaColumnName.Attention_ID];
            akvr.Parameters[LorveNiaColumnName.Ship_To_ID].Value = drvSelect[LorveNiaColumnName.Ship_To_ID];
            akvr.Parameters[LorveNiaColumnName.Ship_Via].Value = drvSelect[LorveNiaColumnName.Ship_Via];
            akvr.Parameters[LorveNiaColumnName.Delivery_Date].Value = drvSelect[LorveNiaColumnName.Delivery_Date];
            akvr.Parameters[LorveNiaColumnName.Terms_ID].Value = drvSelect[LorveNiaColumnName.Terms_ID];
            akvr.Parameters[LorveNiaColumnName.Contact_Person].Value = drvSelect[LorveNiaColumnName.Contact_Person];
            akvr.Parameters[LorveNiaColumnName.Tel].Value = drvSelect[LorveNiaColumnName.Tel];
            akvr.Parameters[LorveNiaColumnName.Fax].Value = drvSelect[LorveNiaColumnName.Fax];
            akvr.Parameters[LorveNiaColumnName.Address_1].Value = drvSelect[LorveNiaColumnName.Address_1];
            akvr.Parameters[LorveNiaColumnName.Address_2].Value = drvSelect[LorveNiaColumnName.Address_2];
            akvr.Parameters[LorveNiaColumnName.Address_3].Value = drvSelect[LorveNiaColumnName.Address_3];
            akvr.Parameters[LorveNiaColumnName.Address_4].Value = drvSelect[LorveNiaColumnName.Address_4];
            akvr.Parameters[LorveNiaColumnName.Remark_2].Value = drvSelect[LorveNiaColumnName.Remark_2];
            akvr.Parameters[LorveNiaColumnName.Item_ID].Value = drvSelect[LorveNiaColumnName.Item_ID];
            akvr.Parameters[LorveNiaColumnName.Remark_3].Value = drvSelect[LorveNiaColumnName.Remark_3];
            akvr.Parameters[LorveNiaColumnName.Remark_4].Value = drvSelect[LorveNiaColumnName.Remark_4];
            akvr.Parameters[LorveNiaColumnName.Project_ID].Value = drvSelect[LorveNiaColumnName.Project_ID];
            akvr.Parameters[LorveNiaColumnName.Salesman_ID].Value = drvSelect[LorveNiaColumnName.Salesman_ID];
            akvr.Parameters[LorveNiaColumnName.Area_ID].Value = drvSelect[LorveNiaColumnName.Area_ID];
            akvr.Parameters[LorveNiaColumnName.Posted].Value = drvSelect[LorveNiaColumnName.Posted];
            akvr.Parameters[LorveNiaColumnName.Approved_By].Value = drvSelect[LorveNiaColumnName.Approved_By];
            akvr.Parameters[LorveNiaColumnName.Approved_Date].Value = drvSelect[LorveNiaColumnName.Approved_Date];
            akvr.Parameters[LorveNiaColumnName.Reference_No].Value = drvSelect[LorveNiaColumnName.Reference_No];
            // The stamp sent is FrmMain.pdTimeStamp rather than the row's loaded stamp; after a
            // successful update the same value is copied back into the row.
            akvr.Parameters[LorveNiaColumnName.TimeStamp].Value = FrmMain.pdTimeStamp;
            // Stock_ID, set last, is the same key akwv used to read the stored stamp.
            akvr.Parameters[LorveNiaColumnName.Stock_ID].Value = drvSelect[LorveNiaColumnName.Stock_ID];

            // The two ifs test opposite conditions on strings that do not change in between, so
            // exactly one branch runs.
            if (sStdTimeStamp == sTimeStamp)
            {
                try
                {

                    akvr.ExecuteNonQuery();
                    // Storing the sent stamp in the row makes the next save compare against it
                    // rather than the stamp loaded earlier; EndEdit commits that change.
                    drvSelect[LorveNiaColumnName.TimeStamp] = FrmMain.pdTimeStamp;
                    drvSelect.EndEdit();

                }
                catch (Exception ex)
                {
                    // A failed update is only reported; the pending header values stay in the row
                    // and the method returns normally.
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };
            if (sStdTimeStamp != sTimeStamp)
            {
                // The stored timestamp differs from the one loaded with this row, so someone else
                // saved the voucher first. The message adds the SCN read from the stored row, and
                // CancelEdits then drops this user's pending edits instead of overwriting the other save.
                MessageBox.Show(FrmMain.GetWord("151786") + LorveNiaCharacter.Comma +
                   Environment.NewLine + rsSCN, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CancelEdits();
            };

        }

        /// <summary>
        /// Turns the pending row states of the five child views into statements. Deleted rows of
        /// all views are handled first, then Added rows go to insert commands, then ModifiedCurrent
        /// rows go to update commands, always in the order locations, attachments, hangar, serial
        /// numbers, stock order. Every row gets its own ExecuteNonQuery; a failure shows a warning
        /// and the loop carries on with the next row. AcceptChanges is not called here, so the row
        /// states stay as they were.
        /// </summary>
        private void SaveDetails()
        {

            // Clearing ally's row filter first makes the state filters below select from every
            // serial row rather than a filtered subset.
            ally.RowFilter = "";

            ///////////////////////////////////////
            //   LorveNia Item
            ///////////////////////////////////////

            drvSelect = (DataRowView)BindingContext[dvInventory].Current;

            ///////////////////////////////////////
            //    LorveNia Item All Record ==> Delete
            ///////////////////////////////////////

            int lnRecord;
            int lnRow;

            // With RowStateFilter set to Deleted the view exposes removed rows with their original
            // values, which is what allows reading Stock_ID from them; reading the current version
            // of a deleted DataRow directly throws.
            dvLocations.RowStateFilter = DataViewRowState.Deleted;
            // The count comes from the binding manager for the view, which follows the view's
            // filter, so it matches the rows the loop indexes.
            lnRecord = BindingContext[dvLocations].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                // Each deleted location row is removed by its Stock_ID through akvt.
                akvt.Parameters[LorveNiaColumnName.Stock_ID].Value = dvLocations[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {
                    akvt.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            ///////////////////////////////////////
            //    LorveNia ItemAttachment All Record ==> Delete
            ///////////////////////////////////////

            dvPriceLevels.RowStateFilter = DataViewRowState.Deleted;
            // Deleted attachment rows are removed through akvx by Stock_ID, the same way as the
            // locations.
            lnRecord = BindingContext[dvPriceLevels].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akvx.Parameters[LorveNiaColumnName.Stock_ID].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {
                    akvx.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };


            ///////////////////////////////////////
            //    PelmeDex Hangar All Record ==> Delete
            ///////////////////////////////////////

            alcn.RowStateFilter = DataViewRowState.Deleted;
            // Deleted hangar rows go to akwb by Stock_ID.
            lnRecord = BindingContext[alcn].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akwb.Parameters[LorveNiaColumnName.Stock_ID].Value = alcn[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {
                    akwb.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            ///////////////////////////////////////
            //    LorveNia SerialNo All Record ==> Delete
            ///////////////////////////////////////

            ally.RowStateFilter = DataViewRowState.Deleted;

            lnRecord = BindingContext[ally].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                // The outer empty catch also absorbs failures while reading Stock_ID or setting
                // the parameter, so such a serial row is skipped without any message.
                try
                {
                    akwf.Parameters[LorveNiaColumnName.Stock_ID].Value = ally[lnRow][LorveNiaColumnName.Stock_ID];
                    try
                    {
                        akwf.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    };
                }
                catch
                {
                };
            };

            ///////////////////////////////////////
            //    Stock Order All Record ==> Delete
            ///////////////////////////////////////

            aldm.RowStateFilter = DataViewRowState.Deleted;
            // Deleted stock order rows go to akwk by Stock_ID.
            lnRecord = BindingContext[aldm].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akwk.Parameters[LorveNiaColumnName.Stock_ID].Value = aldm[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {
                    akwk.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            ///////////////////////////////////////
            //    LorveNia Record ==> Insert, Update
            ///////////////////////////////////////

            //////////////////////
            //    Item
            //////////////////////

            dvLocations.RowStateFilter = DataViewRowState.Added;
            // Inserts take Tran_No from each location row along with warehouse, quantity and cost;
            // Stock_ID is not sent, unlike in the update branch below.
            lnRecord = BindingContext[dvLocations].Count;

            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akvs.Parameters[LorveNiaColumnName.Tran_No].Value = dvLocations[lnRow][LorveNiaColumnName.Tran_No];
                akvs.Parameters[LorveNiaColumnName.New_WareHouse_ID].Value = dvLocations[lnRow][LorveNiaColumnName.New_WareHouse_ID];
                akvs.Parameters[LorveNiaColumnName.Prod_Qty].Value = dvLocations[lnRow][LorveNiaColumnName.Prod_Qty];
                akvs.Parameters[LorveNiaColumnName.Cost].Value = dvLocations[lnRow][LorveNiaColumnName.Cost];
                try
                {
                    akvs.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            //////////////////////
            //    ItemAttachment
            //////////////////////

            dvPriceLevels.RowStateFilter = DataViewRowState.Added;
            lnRecord = BindingContext[dvPriceLevels].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                // Attachment inserts send the employee, the attachment fields of the row and
                // FrmMain.pdTimeStamp as the stamp.
                akvw.Parameters[LorveNiaParameter.Employee_ID].Value = FrmMain.psEmployee_id;
                akvw.Parameters[LorveNiaColumnName.Item_Attachment_ID].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attachment_ID];
                akvw.Parameters[LorveNiaColumnName.Tran_No].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Tran_No];
                akvw.Parameters[LorveNiaColumnName.Item_Attach_File_Description].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File_Description];
                akvw.Parameters[LorveNiaColumnName.Item_Attach_File_ChineseDescription].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File_ChineseDescription];
                akvw.Parameters[LorveNiaColumnName.Item_Attach_File].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File];
                akvw.Parameters[LorveNiaColumnName.Item_Attach_File_FilePath].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File_FilePath];
                akvw.Parameters[LorveNiaColumnName.TimeStamp].Value = FrmMain.pdTimeStamp;
                try
                {

                    akvw.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            //////////////////////
            //    Hangar
            //////////////////////

            alcn.RowStateFilter = DataViewRowState.Added;
            lnRecord = BindingContext[alcn].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akwa.Parameters[LorveNiaParameter.Employee_ID].Value = FrmMain.psEmployee_id;
                // Hangar inserts take the two Inv_Tran description values from the header row
                // drvSelect, while the hangar update further down takes them from each alcn row.
                akwa.Parameters[LorveNiaColumnName.Inv_Tran_ChineseDescription].Value = drvSelect[LorveNiaColumnName.Inv_Tran_ChineseDescription];
                akwa.Parameters[LorveNiaColumnName.Inv_Tran_Description].Value = drvSelect[LorveNiaColumnName.Inv_Tran_Description];
                akwa.Parameters[LorveNiaColumnName.Hangar_ID].Value = alcn[lnRow][LorveNiaColumnName.Hangar_ID];
                akwa.Parameters[LorveNiaColumnName.Tran_No].Value = alcn[lnRow][LorveNiaColumnName.Tran_No];
                akwa.Parameters[LorveNiaColumnName.New_WareHouse_ID].Value = alcn[lnRow][LorveNiaColumnName.New_WareHouse_ID];
                akwa.Parameters[LorveNiaColumnName.Hangar_Prod_Qty].Value = alcn[lnRow][LorveNiaColumnName.Hangar_Prod_Qty];
                akwa.Parameters[LorveNiaColumnName.Serial_Required].Value = alcn[lnRow][LorveNiaColumnName.Serial_Required];
                akwa.Parameters[LorveNiaColumnName.Hangar_Cost].Value = alcn[lnRow][LorveNiaColumnName.Hangar_Cost];
                akwa.Parameters[LorveNiaColumnName.TimeStamp].Value = FrmMain.pdTimeStamp;
                try
                {
                    akwa.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };
            //////////////////////
            //    SerialNo
            //////////////////////

            ally.RowStateFilter = DataViewRowState.Added;
            lnRecord = BindingContext[ally].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                // Serial inserts take Tran_No from the header row, whereas the serial update takes
                // it from each ally row.
                akwe.Parameters[LorveNiaColumnName.Tran_No].Value = drvSelect[LorveNiaColumnName.Tran_No];
                akwe.Parameters[LorveNiaColumnName.Location_ID].Value = ally[lnRow][LorveNiaColumnName.Location_ID];
                akwe.Parameters[LorveNiaColumnName.Seq].Value = ally[lnRow][LorveNiaColumnName.Seq];
                akwe.Parameters[LorveNiaColumnName.Inv_Serial_No].Value = ally[lnRow][LorveNiaColumnName.Inv_Serial_No];
                akwe.Parameters[LorveNiaColumnName.Item_ID].Value = ally[lnRow][LorveNiaColumnName.Item_ID];
                try
                {
                    akwe.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };
            //////////////////////
            //    Stock Order
            //////////////////////

            aldm.RowStateFilter = DataViewRowState.Added;
            lnRecord = BindingContext[aldm].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                // Stock order inserts send employee, sequence, Tran_No, sales quantity, location
                // and the shared stamp.
                akwj.Parameters[LorveNiaParameter.Employee_ID].Value = FrmMain.psEmployee_id;
                akwj.Parameters[LorveNiaColumnName.Seq].Value = aldm[lnRow][LorveNiaColumnName.Seq];
                akwj.Parameters[LorveNiaColumnName.Tran_No].Value = aldm[lnRow][LorveNiaColumnName.Tran_No];
                akwj.Parameters[LorveNiaColumnName.Sales_Qty].Value = aldm[lnRow][LorveNiaColumnName.Sales_Qty];
                akwj.Parameters[LorveNiaColumnName.Location_ID].Value = aldm[lnRow][LorveNiaColumnName.Location_ID];
                akwj.Parameters[LorveNiaColumnName.TimeStamp].Value = FrmMain.pdTimeStamp;
                try
                {
                    akwj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            //////////////////////
            //    ItemModified
            //////////////////////

            dvLocations.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // ModifiedCurrent exposes the edited values of changed rows; each update adds the
            // row's Stock_ID, which the inserts do not send.
            lnRecord = BindingContext[dvLocations].Count;

            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akvu.Parameters[LorveNiaColumnName.Tran_No].Value = dvLocations[lnRow][LorveNiaColumnName.Tran_No];
                akvu.Parameters[LorveNiaColumnName.New_WareHouse_ID].Value = dvLocations[lnRow][LorveNiaColumnName.New_WareHouse_ID];
                akvu.Parameters[LorveNiaColumnName.Prod_Qty].Value = dvLocations[lnRow][LorveNiaColumnName.Prod_Qty];
                akvu.Parameters[LorveNiaColumnName.Cost].Value = dvLocations[lnRow][LorveNiaColumnName.Cost];
                akvu.Parameters[LorveNiaColumnName.Stock_ID].Value = dvLocations[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {

                    akvu.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };
            //////////////////////
            //    ItemAttachmentModified
            //////////////////////

            dvPriceLevels.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // Attachment updates fill the same fields as the insert plus Stock_ID, through akvy.
            lnRecord = BindingContext[dvPriceLevels].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akvy.Parameters[LorveNiaParameter.Employee_ID].Value = FrmMain.psEmployee_id;
                akvy.Parameters[LorveNiaColumnName.Item_Attachment_ID].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attachment_ID];
                akvy.Parameters[LorveNiaColumnName.Tran_No].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Tran_No];
                akvy.Parameters[LorveNiaColumnName.Item_Attach_File_Description].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File_Description];
                akvy.Parameters[LorveNiaColumnName.Item_Attach_File_ChineseDescription].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File_ChineseDescription];
                akvy.Parameters[LorveNiaColumnName.Item_Attach_File].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File];
                akvy.Parameters[LorveNiaColumnName.Item_Attach_File_FilePath].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Item_Attach_File_FilePath];
                akvy.Parameters[LorveNiaColumnName.TimeStamp].Value = FrmMain.pdTimeStamp;
                akvy.Parameters[LorveNiaColumnName.Stock_ID].Value = dvPriceLevels[lnRow][LorveNiaColumnName.Stock_ID];

                try
                {

                    akvy.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            //////////////////////
            //    HangarModified
            //////////////////////

            alcn.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // Hangar updates go through akwc with the row's own descriptions and its Stock_ID.
            lnRecord = BindingContext[alcn].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akwc.Parameters[LorveNiaParameter.Employee_ID].Value = FrmMain.psEmployee_id;
                akwc.Parameters[LorveNiaColumnName.Inv_Tran_ChineseDescription].Value = alcn[lnRow][LorveNiaColumnName.Inv_Tran_ChineseDescription];
                akwc.Parameters[LorveNiaColumnName.Inv_Tran_Description].Value = alcn[lnRow][LorveNiaColumnName.Inv_Tran_Description];
                akwc.Parameters[LorveNiaColumnName.Hangar_ID].Value = alcn[lnRow][LorveNiaColumnName.Hangar_ID];
                akwc.Parameters[LorveNiaColumnName.Tran_No].Value = alcn[lnRow][LorveNiaColumnName.Tran_No];
                akwc.Parameters[LorveNiaColumnName.New_WareHouse_ID].Value = alcn[lnRow][LorveNiaColumnName.New_WareHouse_ID];
                akwc.Parameters[LorveNiaColumnName.Hangar_Prod_Qty].Value = alcn[lnRow][LorveNiaColumnName.Hangar_Prod_Qty];
                akwc.Parameters[LorveNiaColumnName.Serial_Required].Value = alcn[lnRow][LorveNiaColumnName.Serial_Required];
                akwc.Parameters[LorveNiaColumnName.Hangar_Cost].Value = alcn[lnRow][LorveNiaColumnName.Hangar_Cost];
                akwc.Parameters[LorveNiaColumnName.TimeStamp].Value = FrmMain.pdTimeStamp;
                akwc.Parameters[LorveNiaColumnName.Stock_ID].Value = alcn[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {
                    akwc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            //////////////////////
            //    SerialNoModified
            //////////////////////

            ally.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // Serial updates go through akwg; Employee_ID and TimeStamp are not set for these,
            // unlike the other updates.
            lnRecord = BindingContext[ally].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {
                akwg.Parameters[LorveNiaColumnName.Tran_No].Value = ally[lnRow][LorveNiaColumnName.Tran_No];
                akwg.Parameters[LorveNiaColumnName.Location_ID].Value = ally[lnRow][LorveNiaColumnName.Location_ID];
                akwg.Parameters[LorveNiaColumnName.Seq].Value = ally[lnRow][LorveNiaColumnName.Seq];
                akwg.Parameters[LorveNiaColumnName.Inv_Serial_No].Value = ally[lnRow][LorveNiaColumnName.Inv_Serial_No];
                akwg.Parameters[LorveNiaColumnName.Item_ID].Value = ally[lnRow][LorveNiaColumnName.Item_ID];

                akwg.Parameters[LorveNiaColumnName.Stock_ID].Value = ally[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {
                    akwg.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };

            //////////////////////
            //    Stock Order
            //////////////////////

            aldm.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // Stock order updates go through akwl with the same fields as the insert plus
            // Stock_ID.
            lnRecord = BindingContext[aldm].Count;
            for (lnRow = 0; lnRow < lnRecord; lnRow++)
            {

                akwl.Parameters[LorveNiaParameter.Employee_ID].Value = FrmMain.psEmployee_id;
                akwl.Parameters[LorveNiaColumnName.Seq].Value = aldm[lnRow][LorveNiaColumnName.Seq];
                akwl.Parameters[LorveNiaColumnName.Tran_No].Value = aldm[lnRow][LorveNiaColumnName.Tran_No];
                akwl.Parameters[LorveNiaColumnName.Sales_Qty].Value = aldm[lnRow][LorveNiaColumnName.Sales_Qty];
                akwl.Parameters[LorveNiaColumnName.Location_ID].Value = 
                    aldm[lnRow][LorveNiaColumnName.Location_ID];
                akwl.Parameters[LorveNiaColumnName.TimeStamp].Value = FrmMain.pdTimeStamp;
                akwl.Parameters[LorveNiaColumnName.Stock_ID].Value = aldm[lnRow][LorveNiaColumnName.Stock_ID];
                try
                {
                    akwl.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                };
            };
            //////////////////////
            //    Filter
            //////////////////////

            dvLocations.RowStateFilter = DataViewRowState.CurrentRows;
            dvPriceLevels.RowStateFilter = DataViewRowState.CurrentRows;
            alcn.RowStateFilter = DataViewRowState.CurrentRows;
            ally.RowStateFilter = DataViewRowState.CurrentRows;
            aldm.RowStateFilter = DataViewRowState.CurrentRows;
            ally.RowFilter = "";
        }

        /// <summary>
        /// Looks up cost data for the voucher number in almy through akvl, copies Unit_Cost and
        /// Prod_Qty from the result into akvk, and runs akvk once with that Tran_No and akyl as its
        /// stamp.
        /// </summary>
        private void UpdateCosts()
        {

            akvk.Parameters[LorveNiaColumnName.TimeStamp].Value = akyl;
            akvl.Parameters[LorveNiaColumnName.Tran_No].Value = almy.Text;
            akwx = akvl.ExecuteReader();
            // Each row read copies its Unit_Cost and Prod_Qty into akvk's parameters; a failed
            // column lookup for a row is ignored by the empty catch.
            while (akwx.Read())
            {

                try
                {
                    akvk.Parameters[LorveNiaColumnName.Unit_Cost].Value = akwx[LorveNiaColumnName.Unit_Cost];
                    akvk.Parameters[LorveNiaColumnName.Prod_Qty].Value = akwx[LorveNiaColumnName.Prod_Qty];

                }
                catch
                {

                };
            };

            // The reader is closed before akvk runs, so the connection has no open reader during
            // the update.
            akwx.Close();
            akvk.Parameters[LorveNiaColumnName.Tran_No].Value = almy.Text;
            try
            {
                // A failing update is reported as a warning and the method returns normally.
                akvk.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            };
        }

        /// <summary>
        /// Discards pending edits on the header and four child bindings, rejects committed changes
        /// on the current header row, restores the position for new vouchers, reloads when the
        /// first tab is active, clears the edit flags and sets the toolbar. SaveHeader calls it
        /// when a conflicting save is found.
        /// </summary>
        private void CancelEdits()
        {

            // The flags are cleared before the cancels run and cleared again after the reload
            // below.
            HasChanged = false;
            CantallowEscape = false;

            // Each CancelCurrentEdit has its own empty catch, so a failure on one binding does not
            // keep the others from being cancelled.
            try
            {
                BindingContext[dvInventory].CancelCurrentEdit();
            }
            catch
            {
            };
            try
            {
                BindingContext[dvLocations].CancelCurrentEdit();
            }
            catch
            {
            };
            try
            {
                BindingContext[dvPriceLevels].CancelCurrentEdit();
            }
            catch
            {
            };
            try
            {
                BindingContext[alcn].CancelCurrentEdit();
            }
            catch
            {
            };
            try
            {
                BindingContext[ally].CancelCurrentEdit();
            }
            catch
            {
            };
            // CancelCurrentEdit does not undo values already committed to the row, for example by
            // the EndEdit calls in SaveHeader. RejectChanges on the current header row does that.
            // Position -1 means there is no current row.
            try
            {
                if (BindingContext[dvInventory].Position != -1)
                {
                    dvInventory[BindingContext[dvInventory].Position].Row.RejectChanges();
                };
            }
            catch
            {
            };

            // Return to the saved position iSavedPosition only when bNew is set and there are rows to move
            // to.
            if (dvInventory.Count > 0 & bNew)
            {
                BindingContext[dvInventory].Position = iSavedPosition;
            };

            // Focus moves to almy and the current voucher reloads only when the first tab is
            // selected.
            if (tabMain.SelectedIndex == 0)
            {
                almy.Select();
                LoadCurrentInventory(true);
            };

            // All edit flags end false after the reload, whatever LoadCurrentInventory did with
            // them.
            bNew = false;
            bEdit = false;
            HasChanged = false;
            CantallowEscape = false;
            akxs = false;
            FormatNumbers();
            // The toolbar state depends on the flags: akxx refreshes and uses rtt, iDeleteMode of zero
            // disables everything, and any other case allows delete only.
            if (akxx)
            {
                // ReturnToMainPage runs only on the akxx path; the other two paths change the
                // toolbar alone.
                ReturnToMainPage();
                RefreshToolbar(rtt);
                return;
            };
            if (iDeleteMode == 0)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                return;
            };
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DeleteOnly);
        }
        /// <summary>
        /// Removes the current voucher from the binding and, unless it is a new unsaved voucher,
        /// deletes it and its dependent rows with seven statements in one transaction. Afterwards
        /// it resets the edit flags, reloads the voucher list and refreshes the toolbar with rtt.
        /// </summary>
        private void DeleteRecord()
        {

            // CheckOpeningRecords must return true. Otherwise records in this year block the delete.
            if (!CheckOpeningRecords())
            {
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
                return;
            };

            // The wait cursor lasts until Cursors.Default is restored at the end; the early return
            // above happens before it is set.
            Cursor.Current = Cursors.WaitCursor;

            // -1 marks that no row was taken, so an empty binding skips all database work.
            int lnStock_ID = -1;

            // The loop body ends with break, so it runs exactly once.
            for (; ; )
            {
                string lsStock_ID = "";
                if (BindingContext[dvInventory].Count > 0)
                {
                    int lnPos = BindingContext[dvInventory].Position;
                    // Stock_ID must be boxed as an Int32 in the row; unboxing another numeric type
                    // here throws.
                    lnStock_ID = (Int32)dvInventory[lnPos][LorveNiaColumnName.Stock_ID];
                    // lsStock_ID holds the row's trimmed Tran_No, which becomes the parameter of
                    // the child deletes.
                    lsStock_ID = dvInventory[lnPos][LorveNiaColumnName.Tran_No].ToString().Trim();
                    // RemoveAt drops the row from the view before any database statement runs.
                    BindingContext[dvInventory].RemoveAt(lnPos);
                };

                // When bNew is set, only the in-memory row is removed and no database statement
                // runs.
                if (lnStock_ID != -1 && !bNew)
                {

                    //////////////////////
                    //    BeginTransaction

                    if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    {
                        // The connection is opened only when closed, but it is closed after the
                        // work in every case.
                        FrmMain.ConnectionStd.Open();
                    };

                    // The transaction is kept in FrmMain.pTransaction so AbortDelete can roll it
                    // back; alco is the only command enlisted in it.
                    FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                    alco.Transaction = FrmMain.pTransaction;

                    // bDeleteOk starts true and is cleared by AbortDelete on any failure. Commit runs only if
                    // every statement succeeded.
                    bDeleteOk = true;

                    ////////////////////
                    //    LorveNia 

                    alco.CommandText = "Delete From Stock Where Stock_ID=" + lnStock_ID;
                    try
                    {
                        alco.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        AbortDelete(ex.Message);
                    };

                    // ODBC binds parameters by position, not by name: each statement below has
                    // exactly one "?", so this single parameter serves all six, and clearing first
                    // ensures nothing left on alco takes its place.
                    alco.Parameters.Clear();
                    alco.Parameters.AddWithValue("Tran_No", lsStock_ID);

                    //////////////////////////
                    //    LorveNia ItemAttachment  

                    alco.CommandText = "delete LorveNia_Voucher_File from LorveNia_Voucher_File A" +
                    " inner join Stock_Detail B on (A.VoucherID=B.Inv_Tran_Detail_ID) Where Tran_No=?";
                    // A failure does not stop the sequence: AbortDelete clears bDeleteOk and rolls
                    // back, and the remaining statements are still attempted.
                    try
                    {
                        alco.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        AbortDelete(ex.Message);
                    };

                    ////////////////////////
                    //    LorveNia Detail

                    alco.CommandText = "Delete From Stock_Detail Where Tran_No=?";
                    try
                    {
                        alco.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        AbortDelete(ex.Message);
                    };

                    ////////////////////////
                    //    Stock_Detail_StockLedger

                    alco.CommandText = "Delete From Stock_Detail_StockLedger Where Tran_No_For_Inv_Voucher=?";
                    try
                    {
                        alco.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        AbortDelete(ex.Message);
                    };

                    //////////////////////////
                    //    Hangar

                    alco.CommandText = "Delete From Stock_Detail_Hangar Where Tran_No=?";
                    try
                    {
                        alco.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        AbortDelete(ex.Message);
                    };

                    ////////////////////////
                    //    SerialNo

                    alco.CommandText = "Delete From Stock_Detail_Serial Where Tran_No=?";
                    try
                    {
                        alco.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        AbortDelete(ex.Message);
                    };

                    //////////////////////////
                    //    Stock Order

                    alco.CommandText = "Delete From SO_FromINV Where Tran_No=?";
                    try
                    {
                        alco.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        AbortDelete(ex.Message);
                    };

                    // Clearing the parameters leaves alco empty for its next use.
                    alco.Parameters.Clear();

                    // Commit runs only when no statement failed; a failing commit goes through
                    // AbortDelete as well.
                    if (bDeleteOk)
                    {
                        try
                        {
                            FrmMain.pTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            AbortDelete(ex.Message);
                        };
                    };

                    // The connection is closed whether the transaction committed or rolled back,
                    // even if it was already open before this method.
                    FrmMain.ConnectionStd.Close();


                };

                // The reset and reload run on both paths, including a new voucher where nothing
                // reached the database.
                almy.Select();
                bNew = false;
                bEdit = false;
                HasChanged = false;
                CantallowEscape = false;
                akxs = false;
                LoadCurrentInventory(true);
                break;
            };

            FormatNumbers();
            // The toolbar is refreshed with rtt whatever the outcome of the delete.
            RefreshToolbar(rtt);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Failure handler for the delete transaction. It clears bDeleteOk so the commit is skipped,
        /// then rolls back.
        /// </summary>
        private void AbortDelete(string message)
        {
            // bDeleteOk is cleared first so the commit is skipped even if the rollback below
            // throws.
            bDeleteOk = false;
            try
            {
                // Rollback can run several times for one delete, once per failing statement; after
                // the first call the transaction is already finished and Rollback throws, which
                // the empty catch absorbs.
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            };
            // A dialog appears for every failure, so one failed delete can show several messages
            // in a row.
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

    }
}
