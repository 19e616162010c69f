/*
 * Keeps the detail rows in the ywe view in step with the order lines in ypu. Detail rows with zero
 * quantity are dropped, repeats of the same location_id and cost are reported, and the detail
 * quantity total is written back to the current line before SumTotal recomputes the order.
 * SaveDetailRows then writes ywe to the database one row state at a time, each state through its
 * own command inside FrmMain.pTransaction. The rest of the partial class drives the number-picker
 * dialogs, resize and maximize handling around the yti control, foreign-rate edits, a per-product
 * benefit calculation, recurring templates and the address list of the selected location. Several
 * steps share form fields: yqo is cleared while location data is copied, and zef with
 * FrmMain.pbIsMaximized decides whether a size change is handled.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// Handles OK on the detail panel. If the detail rows fail validation, the panel stays
        /// open. Otherwise their quantities are summed, and a non-zero sum replaces qty on the
        /// current line, with amount rebuilt from the line's rate. For example, detail quantities 2
        /// and 3 with rate 1.5 give qty 5 and amount 7.5 before rounding to FrmMain.piDecimal
        /// places. A zero sum leaves the line untouched, but the main panel is shown either way.
        /// </summary>
        private void OnDetailOkClick(object sender, EventArgs e)
        {
            if (!this.ValidateDetailRows())
            {
                return;
            }
            double num = 0.0;
            double num2 = 0.0;
            double rate = 0.0;
            for (int i = 0; i < this.ywe.Count; i++)
            {
                try
                {
                    // A qty that is null or not a double counts as 0, so it adds nothing to the
                    // total.
                    num2 = (double)this.ywe[i]["qty"];
                }
                catch
                {
                    num2 = 0.0;
                }
                num += num2;
            }
            if (num != 0.0)
            {
                int position = base.BindingContext[this.ypu].Position;
                try
                {
                    // If rate cannot be read as a double it stays 0, and the amount becomes 0.
                    rate = (double)this.ypu[position]["rate"];
                }
                catch
                {
                }
                this.ypu[position]["qty"] = num;
                this.ypu[position]["amount"] = Math.Round(num * rate, FrmMain.piDecimal, FrmMain.pMRound);
                // The edit is committed so the row holds the new values before SumTotal runs.
                this.ypu[position].EndEdit();
                this.SumTotal();
            }
            this.ShowMainPanel();
        }

        /// <summary>
        /// Makes two passes over ywe. The first removes every row whose qty is 0 or unreadable. The
        /// second runs only when rows remain: it sorts on location_id and cost so that rows sharing
        /// both values sit together, shows a message for each repeat and returns false. The sort is
        /// cleared afterwards so ywe is unsorted again for the callers that index into it.
        /// </summary>
        private bool ValidateDetailRows()
        {
            bool result = true;
            string str = "";
            string str2 = "";
            double num2 = 0.0;
            int index = 0;
            while (index < this.ywe.Count)
            {
                try
                {
                    num2 = (double)this.ywe[index]["qty"];
                }
                catch
                {
                    num2 = 0.0;
                }
                if (num2 == 0.0)
                {
                    this.BindingContext[this.ywe].RemoveAt(index);
                    // Set to -1 because index++ below brings it to 0, so the scan restarts from
                    // the first row after every removal. A view with k zero rows is restarted at
                    // most k times.
                    index = -1;
                }
                index++;
            }
            if (this.ywe.Count > 0)
            {
                this.ywe.Sort = "location_id, cost";
                for (int num4 = 0; num4 < this.ywe.Count; num4++)
                {
                    // Each row is compared only with the last row that was not reported. The view is
                    // sorted on location_id and cost, so rows with the same pair sit together and
                    // each repeat shows its own message. The loop keeps going after a hit, so
                    // every duplicate is reported before false is returned.
                    if ((str == this.ywe[num4]["location_id"].ToString().Trim()) && (str2 == this.ywe[num4]["cost"].ToString().Trim()))
                    {
                        // The message is the localized msgDuplicateDetail word followed by the
                        // repeated pair. For example, location A1 and cost 10 add " A1; 10".
                        string[] textArray1 = new string[] { FrmMain.GetWord("msgDuplicateDetail"), " ", str, "; ", str2 };
                        MessageBox.Show(string.Concat(textArray1), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        result = false;
                    }
                    else
                    {
                        str = this.ywe[num4]["location_id"].ToString().Trim();
                        str2 = this.ywe[num4]["cost"].ToString().Trim();
                    }
                }
                this.ywe.Sort = "";
            }
            return result;
        }

        /// <summary>
        /// Runs when the current detail row changes. The pending edit is committed first, so qty
        /// holds what was typed. Then the row just above the new position is removed if its qty is
        /// 0. Position 0 and below is skipped because no row sits above it. This cast has no try,
        /// so that row's qty must hold a double.
        /// </summary>
        private void OnDetailPositionChanged(object sender, EventArgs e)
        {
            int position = base.BindingContext[this.ywe].Position;
            this.BindingContext[this.ywe].EndCurrentEdit();
            if ((this.ywe.Count > 0) && (position >= 1))
            {
                if ((double)this.ywe[position - 1]["qty"] == 0.0)
                {
                    this.BindingContext[this.ywe].RemoveAt(position - 1);
                }
            }
        }

        /// <summary>
        /// For each line with objecttype "i" and a positive qty, checks that the qty of the detail
        /// rows for the same product adds up to exactly the line's qty. Each mismatch shows its own
        /// message and makes the result false, and checking goes on. Lines of other object types,
        /// and lines with qty 0 or below, are not checked. Afterwards, detail rows whose product_id
        /// is not found in the Product table are deleted.
        /// </summary>
        private bool ValidateDetailQuantities()
        {
            bool result = true;
            double num = 0.0;
            double num5 = 0.0;
            for (int index = 0; index < this.ypu.Count; index++)
            {
                if (this.ypu[index]["objecttype"].ToString() == "i")
                {
                    try
                    {
                        num = (double)this.ypu[index]["qty"];
                    }
                    catch
                    {
                        num = 0.0;
                    }
                    num5 = 0.0;
                    if (num > 0.0)
                    {
                        string str = this.ypu[index]["product_id"].ToString();
                        // Single quotes in the product id are doubled so the filter stays a valid
                        // string literal; O'Neil becomes 'O''Neil'.
                        this.ywe.RowFilter = "product_id='" + str.Replace("'", "''") + "'";
                        for (int i = 0; i < this.ywe.Count; i++)
                        {
                            double num7;
                            try
                            {
                                num7 = (double)this.ywe[i]["qty"];
                            }
                            catch
                            {
                                num7 = 0.0;
                            }
                            num5 += num7;
                        }
                        // The two totals are compared exactly, with no rounding.
                        if (num != num5)
                        {
                            result = false;
                            MessageBox.Show(FrmMain.GetWord("msgQuantityMismatch") + " " + str + ".", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            // DataView.Find searches on the Sort column, so the Product view is sorted on
            // product_id for the lookup, and the sort is cleared after.
            this.ytx.Tables["Product"].DefaultView.Sort = "product_id";
            int row = 0;
            // Walks ywe under whatever RowFilter is in force, which is the filter of the last line
            // that went through the quantity check, if any. After each Delete the index restarts
            // at 0, as in ValidateDetailRows.
            while (row < this.ywe.Count)
            {
                int num8 = this.ytx.Tables["Product"].DefaultView.Find(this.ywe[row]["product_id"]);
                if (num8 == -1)
                {
                    this.ywe.Delete(row);
                    row = -1;
                }
                row++;
            }
            this.ytx.Tables["Product"].DefaultView.Sort = "";
            return result;
        }

        /// <summary>
        /// Writes ywe back through three commands, one RowStateFilter at a time: Deleted rows go to
        /// yov, Added rows to yow, and both ModifiedCurrent and Unchanged rows to yox. Statements
        /// run only when yqm is true; otherwise the loops only fill parameters. A command is put on
        /// FrmMain.pTransaction only when its state has rows. At the end the filter goes back to
        /// CurrentRows.
        /// </summary>
        private void SaveDetailRows()
        {
            // The row filter is cleared first so rows of every product are saved, not only those
            // an earlier product filter left visible.
            this.ywe.RowFilter = "";
            this.ywe.RowStateFilter = DataViewRowState.Deleted;
            int num = this.BindingContext[this.ywe].Count;
            if (num > 0)
            {
                this.yov.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < num; i++)
            {
                // Under the Deleted state filter the view gives each row's original values, since
                // a deleted row has no current version.
                this.yov.Parameters["deleted_at"].Value = this.ywe[i]["deleted_at"];
                try
                {
                    if (this.yqm)
                    {
                        this.yov.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    // A failing row is handed to RollbackWithMessage and the loop carries on with the next row, so
                    // one bad row does not stop the rest.
                    this.RollbackWithMessage(exception.Message);
                }
            }
            this.ywe.RowStateFilter = DataViewRowState.Added;
            num = this.BindingContext[this.ywe].Count;
            if (num > 0)
            {
                this.yow.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < num; i++)
            {
                this.yow.Parameters["@created_by"].Value = FrmMain.psEmployee_id;
                this.yow.Parameters["product_id"].Value = this.ywe[i]["product_id"];
                this.yow.Parameters["location_id"].Value = this.ywe[i]["location_id"];
                this.yow.Parameters["cost"].Value = this.ywe[i]["cost"];
                this.yow.Parameters["price"].Value = this.ywe[i]["price"];
                this.yow.Parameters["unit"].Value = this.ywe[i]["unit"];
                // @deleted_at is a different parameter from the deleted_at used with yov and yox,
                // and it is always set to false here.
                this.yow.Parameters["@deleted_at"].Value = false;
                this.yow.Parameters["qty"].Value = this.ywe[i]["qty"];
                // Every row saved in one call shares FrmMain.pdTimeStamp as its started_at value.
                this.yow.Parameters["@started_at"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.yqm)
                    {
                        this.yow.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    this.RollbackWithMessage(exception2.Message);
                }
            }
            this.ywe.RowStateFilter = DataViewRowState.ModifiedCurrent;
            num = this.BindingContext[this.ywe].Count;
            if (num > 0)
            {
                this.yox.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < num; i++)
            {
                this.yox.Parameters["@created_by"].Value = FrmMain.psEmployee_id;
                this.yox.Parameters["product_id"].Value = this.ywe[i]["product_id"];
                this.yox.Parameters["location_id"].Value = this.ywe[i]["location_id"];
                this.yox.Parameters["cost"].Value = this.ywe[i]["cost"];
                this.yox.Parameters["price"].Value = this.ywe[i]["price"];
                this.yox.Parameters["unit"].Value = this.ywe[i]["unit"];
                this.yox.Parameters["@deleted_at"].Value = false;
                this.yox.Parameters["qty"].Value = this.ywe[i]["qty"];
                this.yox.Parameters["@started_at"].Value = FrmMain.pdTimeStamp;
                // yox also receives the row's own deleted_at value, next to the always-false
                // @deleted_at.
                this.yox.Parameters["deleted_at"].Value = this.ywe[i]["deleted_at"];
                try
                {
                    if (this.yqm)
                    {
                        this.yox.ExecuteNonQuery();
                    }
                }
                catch (Exception exception3)
                {
                    this.RollbackWithMessage(exception3.Message);
                }
            }
            // Unchanged rows go through yox with the same parameters as modified ones, so every
            // current row is written whether or not it changed.
            this.ywe.RowStateFilter = DataViewRowState.Unchanged;
            num = this.BindingContext[this.ywe].Count;
            if (num > 0)
            {
                this.yox.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < num; i++)
            {
                this.yox.Parameters["@created_by"].Value = FrmMain.psEmployee_id;
                this.yox.Parameters["product_id"].Value = this.ywe[i]["product_id"];
                this.yox.Parameters["location_id"].Value = this.ywe[i]["location_id"];
                this.yox.Parameters["cost"].Value = this.ywe[i]["cost"];
                this.yox.Parameters["price"].Value = this.ywe[i]["price"];
                this.yox.Parameters["unit"].Value = this.ywe[i]["unit"];
                this.yox.Parameters["@deleted_at"].Value = false;
                this.yox.Parameters["qty"].Value = this.ywe[i]["qty"];
                this.yox.Parameters["@started_at"].Value = FrmMain.pdTimeStamp;
                this.yox.Parameters["deleted_at"].Value = this.ywe[i]["deleted_at"];
                try
                {
                    if (this.yqm)
                    {
                        this.yox.ExecuteNonQuery();
                    }
                }
                catch (Exception exception4)
                {
                    this.RollbackWithMessage(exception4.Message);
                }
            }
            // CurrentRows brings back the default view of added, modified and unchanged rows.
            this.ywe.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Leaves the detail panel: yrg goes back to 0 and ytl is brought to the front. When yqh or
        /// yqf is set, the toolbar keeps only save, restore and delete; otherwise it is refreshed
        /// with the state held in ypr.
        /// </summary>
        private void ShowMainPanel()
        {
            int num = 0;
            this.yrg = num;
            this.ytl.BringToFront();
            if (this.yqh || this.yqf)
            {
                this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                this.RefreshToolbar(this.ypr);
            }
        }

        private void OnLastNumberClick(object sender, EventArgs e)
        {
            this.ShowLastNumbers();
        }

        /// <summary>
        /// Reads the first column of every row yoz returns into a list and offers it in
        /// FrmLastNumber. ConnectionStd is opened if closed, and it is closed after reading even if
        /// it was open on entry. When yqh is set and a number was picked, zdb receives what
        /// yqe.AddNumber returns for the pick.
        /// </summary>
        private void ShowLastNumbers()
        {
            ArrayList results = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.ypp = this.yoz.ExecuteReader();
            while (this.ypp.Read())
            {
                try
                {
                    // A null value converts to an empty string and still enters the list; a row
                    // whose read throws is skipped.
                    results.Add(this.ypp[0].ToString().Trim());
                }
                catch
                {
                }
            }
            this.ypp.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber number = new FrmLastNumber())
            {
                number.Text = this.zag.Text;
                number.ListBoxLastNumber.DataSource = results;
                number.ShowDialog(this);
                if (this.yqh && !string.IsNullOrEmpty(number.szNumber))
                {
                    this.zdb.ResetText();
                    this.zdb.Text = this.yqe.AddNumber(number.szNumber);
                }
            }
        }

        private void OnMissingNumberClick(object sender, EventArgs e)
        {
            this.ShowMissingNumbers();
        }

        /// <summary>
        /// Shows the list that yqe.GetMissingNumberSOQ fills when called with "SO", using the same
        /// FrmLastNumber dialog, with the wait cursor up while the list is gathered. Unlike
        /// ShowLastNumbers, a picked number is copied into zdb unchanged, and only when yqh is set.
        /// </summary>
        private void ShowMissingNumbers()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList numbers = new ArrayList();
            this.yqe.GetMissingNumberSOQ(numbers, "SO");
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber number = new FrmLastNumber())
            {
                number.Text = this.zda.Text;
                number.ListBoxLastNumber.DataSource = numbers;
                number.ShowDialog(this);
                if (this.yqh && !string.IsNullOrEmpty(number.szNumber))
                {
                    this.zdb.ResetText();
                    this.zdb.Text = number.szNumber;
                }
            }
        }

        /// <summary>
        /// Hides yti during a resize; OnFormResizeEnd or OnFormShown shows it again. Nothing
        /// happens when zef is set and yqj is not. When FrmMain.pbFontChange is set, control sizes
        /// are refreshed through ControlsSizeGet and four column widths are rescaled against yrc,
        /// which must not be 0 or the division throws.
        /// </summary>
        private void OnFormResize(object sender, EventArgs e)
        {
            if (this.zef && !this.yqj)
            {
                return;
            }
            this.yti.Visible = false;
            if (FrmMain.pbFontChange)
            {
                this.yqe.ControlsSizeGet(this, this.yrc, this.yrb);
                // The vertical scrollbar width is taken off so the columns fit beside a scrollbar.
                int num = this.ywd.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
                // Integer division truncates. With DisplayRectangle.Width 1000 and yrc 800, num2
                // is 125000 / 800 = 156 and num3 is 75000 / 800 = 93.
                int num2 = (this.DisplayRectangle.Width * 125) / this.yrc;
                int num3 = (this.DisplayRectangle.Width * 75) / this.yrc;
                this.ywg.Width = num2;
                this.ywh.Width = num3;
                this.ywi.Width = num2;
                // ywj gets num minus num2, twice num3 and 5 pixels. With num 583 and the widths
                // above, that is 583 - 156 - 93 - 93 - 5 = 236.
                this.ywj.Width = (((num - num2) - num3) - num3) - 5;
            }
            this.zdb.Height = this.tbSalesLedNo.Height;
            // Select(0, 0) sets an empty selection at the start of each combo box's text, so no
            // text stays highlighted after the resize.
            this.cboLedAnalysis2.Select(0, 0);
            this.cboCostCentreID.Select(0, 0);
            this.cboInvAna6.Select(0, 0);
            this.cboCreditTerm2.Select(0, 0);
            this.cboShipMode.Select(0, 0);
            this.cboFreightType.Select(0, 0);
            this.cbPayMode.Select(0, 0);
            this.yvy.Select(0, 0);
            this.cboInvAna5.Select(0, 0);
            this.zbq.Select(0, 0);
            this.cboInventory.Select(0, 0);
            this.cboInventoryNo.Select(0, 0);
        }

        private void OnFormResizeEnd(object sender, EventArgs e)
        {
            this.yti.Visible = true;
        }

        /// <summary>
        /// On first show, the resize logic runs once, yti is made visible and yya is bound to ypu
        /// again. Setting DataSource to null first makes yya bind afresh even though ypu is the
        /// same object.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            this.OnFormResize(sender, e);
            this.yti.Visible = true;
            this.yya.DataSource = null;
            this.yya.DataSource = this.ypu;
            this.zdb.Select();
        }

        /// <summary>
        /// Inspects message 0x112 before the base handling. When its WParam, with the low four bits
        /// masked off, equals 0xf030, FrmMain.pbIsMaximized is set true; when it equals 0xf120, the
        /// flag is set false. Any other message or WParam leaves the flag unchanged, and every
        /// message is passed on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                bool flag = (((int)m.WParam & 0xfff0) == 0xf120) || (((int)m.WParam & 0xfff0) == 0xf030);
                if (flag)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xfff0) == 0xf030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Does nothing while pbIsMaximized and zef are both set. Otherwise zef is cleared, and if
        /// the window is now maximized, a new thread waits 200 ms and then shows yti. The window
        /// state is read on the UI thread before the thread starts, and only the captured value is
        /// used inside it.
        /// </summary>
        private void OnFormSizeChanged(object sender, EventArgs e)
        {
            if (FrmMain.pbIsMaximized && this.zef)
            {
                return;
            }
            this.zef = false;
            bool maximized = base.WindowState == FormWindowState.Maximized;
            new Thread(new ThreadStart(delegate
            {
                if (maximized)
                {
                    this.ShowTabControlDelayed(false);
                }
            })).Start();
        }

        /// <summary>
        /// Runs on the background thread. After a 200 ms pause it sets zef to e and hands
        /// ShowTabControl to yti's owning thread through Invoke. Any exception from Invoke is
        /// swallowed, so nothing happens if yti can no longer be invoked.
        /// </summary>
        private void ShowTabControlDelayed(bool e)
        {
            Thread.Sleep(200);
            this.zef = e;
            try
            {
                this.yti.Invoke(new MethodInvoker(this.ShowTabControl));
            }
            catch
            {
            }
        }

        private void ShowTabControl()
        {
            this.yti.Visible = true;
        }

        /// <summary>
        /// Remembers the foreign rate when the field gets focus. TryParse leaves rate at 0 when the
        /// text is not a number.
        /// </summary>
        private void OnValueEnter(object sender, EventArgs e)
        {
            this.yqt = true;
            double rate;
            double.TryParse(this.tbForeignRate.Text, out rate);
            this.yrj = rate;
        }

        /// <summary>
        /// When the rate, rounded to FrmMain.piDecimalC places, differs from the remembered one, it
        /// is copied into value on every line, and SumTotal runs once after all lines are updated.
        /// With piDecimalC 4, a change from 1.23451 to 1.23454 rounds to 1.2345 both times and
        /// changes nothing.
        /// </summary>
        private void OnValueLeave(object sender, EventArgs e)
        {
            // yqt makes sure Leave only acts after a matching Enter. Text in tbForeignRate that is not a
            // number counts as 0 on Enter and rewrites no line on Leave.
            if (this.yqt)
            {
                double num;
                if (double.TryParse(this.tbForeignRate.Text, out num) && Math.Round(this.yrj, FrmMain.piDecimalC) != Math.Round(num, FrmMain.piDecimalC))
                {
                    for (int i = 0; i < this.ypu.Count; i++)
                    {
                        this.ypu[i]["value"] = num;
                        this.ypu[i].EndEdit();
                    }
                    this.SumTotal();
                }
            }
            this.yqt = false;
        }

        /// <summary>
        /// Works out a benefit for one product from the ywp rows filtered to that product. Each row
        /// that applies overwrites the result, so the last applying row in view order wins, and no
        /// applying row gives 0. Fields that are null or of another type keep their defaults: false
        /// for the flags and 0 for qty and value. Rows with amount_flag set apply at any location;
        /// others apply only when their location_id equals locationId.
        /// </summary>
        private double CalculateBenefit(string productId, string locationId, double quantity)
        {
            double num = 0.0;
            this.ywp.RowFilter = "product_id='" + productId.Replace("'", "''") + "'";
            for (int i = 0; i < this.ywp.Count; i++)
            {
                bool flag = false;
                bool flag2 = false;
                bool flag3 = false;
                double num2 = 0.0;
                double num3 = 0.0;
                try
                {
                    flag = (bool)this.ywp[i]["benefit"];
                }
                catch
                {
                }
                try
                {
                    flag2 = (bool)this.ywp[i]["exclusive"];
                }
                catch
                {
                }
                try
                {
                    flag3 = (bool)this.ywp[i]["amount_flag"];
                }
                catch
                {
                }
                try
                {
                    num2 = (double)this.ywp[i]["qty"];
                }
                catch
                {
                }
                try
                {
                    num3 = (double)this.ywp[i]["value"];
                }
                catch
                {
                }
                // With benefit false, value is an amount. Exclusive rows pay it once for each
                // whole qty contained in quantity; other rows pay it once when quantity reaches
                // qty. For quantity 9, qty 4 and value 2.5, exclusive gives Math.Floor(2.25) * 2.5
                // = 5, and non-exclusive gives 2.5.
                if (!flag)
                {
                    if (flag3)
                    {
                        if (flag2)
                        {
                            num = Math.Round((double)(Math.Floor((double)(quantity / num2)) * num3), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else if (quantity >= num2)
                        {
                            num = num3;
                        }
                    }
                    else if (locationId == this.ywp[i]["location_id"].ToString())
                    {
                        if (flag2)
                        {
                            // This path also counts whole sets: quantity 7, qty 3 and value 5
                            // give 10.
                            num = Math.Round((double)(Math.Floor((double)(quantity / num2)) * num3), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                        else if (quantity >= num2)
                        {
                            num = num3;
                        }
                    }
                    continue;
                }
                // With benefit true, value is a percentage of quantity, paid once quantity reaches
                // qty, and exclusive has no effect. Quantity 20 with value 5 gives 20 * 5 / 100 =
                // 1.
                if (flag3)
                {
                    if (quantity >= num2)
                    {
                        num = Math.Round((double)((quantity * num3) / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                }
                else if ((locationId == this.ywp[i]["location_id"].ToString()) && (quantity >= num2))
                {
                    num = Math.Round((double)((quantity * num3) / 100.0), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            return num;
        }

        /// <summary>
        /// Acts only when the order has lines: FrmRecurring is loaded with "SO", the zdb and yzv
        /// texts go to AddRecord, and bSave is set before the dialog opens.
        /// </summary>
        private void SaveRecurring()
        {
            if (this.ypu.Count > 0)
            {
                using (FrmRecurring recurring = new FrmRecurring())
                {
                    recurring.LoadData("SO");
                    recurring.AddRecord(this.zdb.Text, this.yzv.Text, "SO");
                    recurring.bSave = true;
                    recurring.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Focus moves to dtpSODate first. The szReference chosen in FrmRecurring is read after the
        /// dialog closes, and only a non-empty one is loaded.
        /// </summary>
        private void LoadRecurring()
        {
            this.dtpSODate.Focus();
            string szReference = "";
            using (FrmRecurring recurring = new FrmRecurring())
            {
                recurring.LoadData("SO");
                recurring.ShowDialog(this);
                szReference = recurring.szReference;
            }
            if (!string.IsNullOrEmpty(szReference))
            {
                this.LoadRecurringReference(szReference);
            }
        }

        /// <summary>
        /// Looks up reference as a location_id in the Location table, copies that row's fields into
        /// the current ytt row, then moves ytu to the position Find returns for that location_id.
        /// yqo stays false while fields are copied. When a row was found, the address list,
        /// ClearRowItemName and SumTotal follow once the reader is closed; yqo ends up true on both
        /// paths. ConnectionStd is opened if needed and closed at the end.
        /// </summary>
        private void LoadRecurringReference(string reference)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Single quotes in reference are doubled to keep the SQL string literal intact.
            this.yod.CommandText = "SELECT  * FROM   Location WHERE   location_id='" + reference.Replace("'", "''") + "'";
            this.ypp = this.yod.ExecuteReader();
            this.yqo = false;
            if (this.ypp.HasRows && this.ypp.Read())
            {
                int position = base.BindingContext[this.ytt].Position;
                this.ytt[position]["location_id"] = this.ypp["location_id"];
                this.ytt[position]["sub_id"] = this.ypp["sub_id"];
                this.ytt[position]["value"] = this.ypp["value"];
                this.ytt[position]["ext_id"] = this.ypp["ext_id"];
                this.ytt[position]["mailing_address"] = this.ypp["mailing_address"];
                this.ytt[position]["mailing_city"] = this.ypp["mailing_city"];
                this.ytt[position]["mailing_state"] = this.ypp["mailing_state"];
                this.ytt[position]["mailing_country"] = this.ypp["mailing_country"];
                this.ytt[position]["mailing_postal"] = this.ypp["mailing_postal"];
                this.ytt[position]["telephone"] = this.ypp["telephone"];
                this.ytt[position]["fax"] = this.ypp["fax"];
                this.ytt[position]["email"] = this.ypp["email"];
                this.ytt[position]["taxinc_id"] = this.ypp["taxinc_id"];
                this.ytt[position]["taxinc"] = this.ypp["taxinc"];
                this.ytt[position]["max_credit"] = this.ypp["max_credit"];
                this.ytt[position]["credit_period"] = this.ypp["credit_period"];
                this.ytt[position]["payment_method"] = this.ypp["payment_method"];
                this.ytt[position]["payment_rule"] = this.ypp["payment_rule"];
                this.ytt[position]["cost_from"] = this.ypp["cost_from"];
                this.ytt[position]["discount_method"] = this.ypp["discount_method"];
                this.ytt[position]["discount_rate"] = this.ypp["discount_rate"];
                this.ytt[position]["salesrep_id"] = this.ypp["salesrep_id"];
                this.ytt[position]["salesarea_id"] = this.ypp["salesarea_id"];
                this.ytt[position]["price_class_id"] = this.ypp["price_class_id"];
                this.ytt[position]["project_id"] = this.ypp["project_id"];
                this.ytt[position]["department_id"] = this.ypp["department_id"];
                this.ytt[position]["amount_grand_t"] = this.ypp["amount_grand_t"];
                this.ytt[position]["amount_author"] = this.ypp["amount_author"];
                this.ytt[position]["amount_limit"] = this.ypp["amount_limit"];
                this.ytt[position]["ap_account"] = this.ypp["ap_account"];
                // EndEdit commits all copied fields together before ytu is repositioned and the
                // address is shown.
                this.ytt[position].EndEdit();
                this.BindingContext[this.ytu].Position = this.ytu.Find(this.ytt[position]["location_id"]);
                this.yqo = true;
            }
            this.ypp.Close();
            if (this.yqo)
            {
                this.ShowLocationAddress();
                this.ClearRowItemName(reference);
                this.SumTotal();
            }
            else
            {
                this.yqo = true;
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Fills ywa with the address lines of the current ytu row: address1 to address3 and
        /// attention when not blank, then postal followed by city. Nothing happens when yqh is set
        /// without yql, or when ytt is empty. yqo is cleared for the duration and then put back to
        /// its earlier value, not forced to true.
        /// </summary>
        private void ShowLocationAddress()
        {
            if ((!this.yql && this.yqh) || (this.ytt.Count == 0))
            {
                return;
            }
            bool previous = this.yqo;
            this.yqo = false;
            int index = base.BindingContext[this.ytu].Position;
            this.ywa.Items.Clear();
            if (index != -1)
            {
                try
                {
                    if (!string.IsNullOrEmpty(this.ytu[index]["address1"].ToString().Trim()))
                    {
                        this.ywa.Items.Add(this.ytu[index]["address1"].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                    // Only a failure on address1 leaves a placeholder line; failures on the later
                    // fields add nothing.
                    this.ywa.Items.Add("");
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.ytu[index]["address2"].ToString().Trim()))
                    {
                        this.ywa.Items.Add(this.ytu[index]["address2"].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.ytu[index]["address3"].ToString().Trim()))
                    {
                        this.ywa.Items.Add(this.ytu[index]["address3"].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(this.ytu[index]["attention"].ToString().Trim()))
                    {
                        this.ywa.Items.Add(this.ytu[index]["attention"].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                try
                {
                    // The line is added only when postal has text, so a city without a postal code
                    // is not shown.
                    if (!string.IsNullOrEmpty(this.ytu[index]["postal"].ToString().Trim()))
                    {
                        this.ywa.Items.Add(this.ytu[index]["postal"].ToString().Trim().TrimEnd(new char[0]) + " " + this.ytu[index]["city"].ToString().Trim().TrimEnd(new char[0]));
                    }
                }
                catch
                {
                }
                if (this.yqh)
                {
                    try
                    {
                        // With yqh set, the delivery date becomes FrmMain.pdDate plus
                        // piExpiryDays; a value the control rejects is ignored and the date stays
                        // as it was.
                        this.dtpSODeliveryDate.Value = FrmMain.pdDate.AddDays((double)FrmMain.piExpiryDays);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // yrz falls back to an empty string when picture_file cannot be read.
                    this.yrz = this.ytu[index]["picture_file"].ToString().Trim();
                }
                catch
                {
                    this.yrz = "";
                }
                // yvy returns to its first item each time a location row is shown.
                this.yvy.SelectedIndex = 0;
            }
            this.yqo = previous;
        }
    }
}
