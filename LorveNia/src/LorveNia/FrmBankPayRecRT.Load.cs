/*
 * Loads and saves grid layouts and fills the form's data tables for the voucher tab (index 0) and
 * two report tabs (indexes 1 and 2). LoadDocument reads the current header row and reloads its
 * bank lines. LoadOutstanding builds open-item rows from the awhc and awhd queries through
 * AddOutstandingRows. The two report loaders fill tables for a date range. All queries share
 * FrmMain.ConnectionStd, which is opened only when closed and closed after each batch, and one
 * reader field, awig. Default layouts are kept in the memory streams when ManageGridLayout(false)
 * runs, and the reset menu item restores from those streams, so that load has to come first.
 */
using System; 
using System.Data; 
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms; 
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid; 

namespace LorveNia
{
	public partial class FrmBankPayRecRT : MDIForm
	{ 
        #region "Main Functionality..."
        /// <summary>
        /// With bSave true, writes every view's layout to the registry under a key built from the
        /// value of bv.axad(36935) plus the form caption plus the view name, then returns. With
        /// bSave false, it first captures each view's current layout into its memory stream and
        /// then overwrites the views from the registry.
        /// </summary>
        private void ManageGridLayout(bool bSave)
        {
            string sKey = bv.axad(36935) + this.Text;
            GridView[] views = { awod, awob, awoc, awoz, awpa, awpb, awpc, awqt };

            if (bSave)
            {
                foreach (GridView view in views)
                    view.SaveLayoutToRegistry(sKey + view.Name);
                return;
            }

            //keep the default layout before loading the saved one
            MemoryStream[] streams = { awrm, awrn, awro, awrp, awrq, awrr, awrs };
            // The loop is bounded by the stream array, so each stream is paired with the view at
            // the same index in the views array.
            for (int i = 0; i < streams.Length; i++)
            {
                // Rewinding before writing makes repeated calls overwrite the stream from the
                // start. Rewinding afterwards leaves it ready for RestoreDefaultLayout to read.
                streams[i].Seek(0L, SeekOrigin.Begin);
                views[i].SaveLayoutToStream(streams[i]);
                streams[i].Seek(0L, SeekOrigin.Begin);
            }

            foreach (GridView view in views)
                view.RestoreLayoutFromRegistry(sKey + view.Name);
        }

        /// <summary>
        /// Replays a layout captured by ManageGridLayout. The stream is rewound before reading and
        /// again after, so the same default can be restored any number of times.
        /// </summary>
        private void RestoreDefaultLayout(GridView view, MemoryStream stream)
        {
            stream.Seek(0L, SeekOrigin.Begin);
            view.RestoreLayoutFromStream(stream);
            stream.Seek(0L, SeekOrigin.Begin);
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only the summary context menu is changed. On that menu, the items at positions 3 and
            // 4 are greyed out, so the menu must have at least five items.
            if (e.MenuType != GridMenuType.Summary)
                return;
            e.Menu.Items[3].Enabled = false;
            e.Menu.Items[4].Enabled = false;
        }

        /// <summary>
        /// Adds a reset entry to the group panel menu, captioned with the value of bv.axad(36967),
        /// which calls ResetLayout_Click. The menu itself is stored in the item's Tag.
        /// </summary>
        private void gridView_GroupPanelMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
                return;
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem item = new DXMenuItem(bv.axad(36967), new EventHandler(ResetLayout_Click));
            item.Tag = e.Menu;
            menu.Items.Add(item);
        }

        /// <summary>
        /// Restores only the views that belong to the tab now selected. Tab 1 has three views. Tab
        /// 2 has two pairs, chosen by awjt. Tab 0 and any other index do nothing.
        /// </summary>
        private void ResetLayout_Click(object sender, EventArgs e)
        {
            switch (awli.SelectedIndex)
            {
                case 1:
                    RestoreDefaultLayout(awod, awrm);
                    RestoreDefaultLayout(awob, awrn);
                    RestoreDefaultLayout(awoc, awro);
                    break;
                case 2:
                    if (awjt)
                    {
                        RestoreDefaultLayout(awoz, awrp);
                        RestoreDefaultLayout(awpa, awrq);
                    }
                    else
                    {
                        RestoreDefaultLayout(awpb, awrr);
                        RestoreDefaultLayout(awpc, awrs);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the voucher controls from the header row at the current binding position, reloads
        /// the two bank line tables for sDocNo, then recomputes each line's open balance. If the
        /// header has no current row, it only toggles the wait cursor.
        /// </summary>
        private void LoadDocument(string sDocNo)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The flags are cleared before any control is set, so change handlers fired by the
            // assignments below see a document that has not been edited.
            awjl = false;
            awjm = false;
            bUserEdited = false;

            int iPos = this.BindingContext[dvHeader].Position;
            if (iPos != -1)
            {
                // Moves the awmr position to the row matching awqr's value. When Find returns -1
                // there is no match and awkm keeps its earlier value.
                this.BindingContext[awmr].Position = awmr.Find(awqr.EditValue);
                if (this.BindingContext[awmr].Position != -1)
                    awkm = awmr[this.BindingContext[awmr].Position][bv.axad(64258)].ToString();

                try
                {
                    // A null or non-double value in the header falls back to a rate of 1.
                    exchangeRate = (double)dvHeader[iPos][bv.axad(16723)];
                }
                catch
                {
                    exchangeRate = 1d;
                }

                int iLayout = 0;
                try
                {
                    // A missing or non-numeric stored value leaves iLayout at 0, which selects
                    // index -1, that is no item. A stored 2 selects index 1.
                    iLayout = int.Parse(dvHeader[iPos][bv.axad(18224)].ToString());
                }
                catch
                {
                }
                // Setting -1 first makes sure the following assignment is seen as a change even
                // when the same index was already selected.
                comboBox12.SelectedIndex = -1;
                comboBox12.SelectedIndex = iLayout - 1;

                awja = dvHeader[iPos][bv.axad(19628)].ToString();
                try
                {
                    awlv.Value = (DateTime)dvHeader[iPos][bv.axad(49763)];
                    awmg.Value = (DateTime)dvHeader[iPos][bv.axad(50154)];
                }
                catch
                {
                }
                awmp.SelectedValue = dvHeader[iPos][bv.axad(113444)].ToString().Trim();

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                awhf.Parameters[bv.axad(42904)].Value = dvHeader[iPos][bv.axad(42904)];
                awig = awhf.ExecuteReader();
                // If the reader returns several rows, the text from the last row is the one that
                // stays.
                while (awig.Read())
                {
                    awnf.Text = awig[bv.axad(61311)].ToString().Trim();
                }
                awig.Close();
                FrmMain.ConnectionStd.Close();

                //bank lines of the document
                try
                {
                    // Clear and Load are wrapped so that a failure leaves the table empty or
                    // partly filled instead of stopping the load.
                    awnc.BankDetail.Clear();
                }
                catch
                {
                }
                // The first load passes awiq as both range parameters. The second load below uses
                // fixed bounds chosen by iFormNo.
                awhs.Parameters[bv.axad(42904)].Value = sDocNo;
                awhs.Parameters[bv.axad(592936)].Value = awiq;
                awhs.Parameters[bv.axad(592928)].Value = awiq;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                awig = awhs.ExecuteReader();
                try
                {
                    awnc.BankDetail.Load(awig);
                }
                catch
                {
                }
                awig.Close();

                try
                {
                    awnc.BankDetail1.Clear();
                }
                catch
                {
                }
                // The second query reuses the same command with the document number set again.
                // Only the two range parameters differ, and iFormNo 1 takes the first pair of
                // bounds.
                awhs.Parameters[bv.axad(42904)].Value = sDocNo;
                if (iFormNo == 1)
                {
                    awhs.Parameters[bv.axad(592936)].Value = bv.axad(602601);
                    awhs.Parameters[bv.axad(592928)].Value = bv.axad(602604);
                }
                else
                {
                    awhs.Parameters[bv.axad(592936)].Value = bv.axad(602595);
                    awhs.Parameters[bv.axad(592928)].Value = bv.axad(602598);
                }
                try
                {
                    awnc.BankDetail1.Load(awhs.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();

                // Open balance example: with original 500 and paid 120, the balance column becomes
                // 380. Rows whose original value is missing or 0 keep their stored balance.
                int iCount = this.BindingContext[awii].Count;
                if (iCount > 0)
                {
                    double dOriginal, dPaid;
                    for (int i = 0; i < iCount; i++)
                    {
                        try
                        {
                            dOriginal = (double)awii[i].Row[bv.axad(51048)];
                        }
                        catch
                        {
                            dOriginal = 0d;
                        }
                        try
                        {
                            dPaid = (double)awii[i].Row[bv.axad(18336)];
                        }
                        catch
                        {
                            dPaid = 0d;
                        }
                        if (dOriginal != 0d)
                        {
                            awii[i].Row[bv.axad(57328)] = dOriginal - dPaid;
                            awii[i].EndEdit();
                        }
                    }
                    CalculateTotals();
                    // AcceptChanges runs after the balances are written, so these computed values
                    // are not counted as pending edits. Only then are the rows sorted and the
                    // count shown.
                    awii.Table.AcceptChanges();
                    awii.Sort = bv.axad(36886);
                    ShowRecordCount();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Appends one awii row for each row the command returns, using the shared awig reader on a
        /// connection the caller has opened. It returns the position of the last row added, or the
        /// incoming iRow if the command returned nothing, so the caller can chain calls and use -1
        /// as "nothing added".
        /// </summary>
        private int AddOutstandingRows(OdbcCommand cmd, string sDesc, double dSign, int iRow)
        {
            awig = cmd.ExecuteReader();
            while (awig.Read())
            {
                this.BindingContext[awii].AddNew();
                iRow = this.BindingContext[awii].Position;

                awii[iRow][bv.axad(49854)] = awig[bv.axad(53548)];
                awii[iRow][bv.axad(64448)] = awig[bv.axad(17172)];
                awii[iRow][bv.axad(63532)] = awig[bv.axad(18336)];

                // If the date field cannot be cast to DateTime, for example when it is DBNull, the
                // description is sDesc alone. Otherwise it is sDesc, a separator, a reader field
                // and the short date.
                bool bNoDate = false;
                DateTime dtDate = DateTime.Today;
                try
                {
                    dtDate = (DateTime)awig[bv.axad(41169)];
                }
                catch
                {
                    bNoDate = true;
                }
                if (bNoDate)
                    awii[iRow][bv.axad(4525)] = sDesc;
                else
                    awii[iRow][bv.axad(4525)] = sDesc + bv.axad(61014) +
                                                 awig[bv.axad(63693)].ToString().Trim() + bv.axad(61014) +
                                                 dtDate.ToShortDateString();

                // Each amount that cannot be parsed counts as 0.
                double dAmount, dLocal, dPaid;
                try
                {
                    dAmount = double.Parse(awig[bv.axad(36619)].ToString());
                }
                catch
                {
                    dAmount = 0d;
                }
                try
                {
                    dLocal = double.Parse(awig[bv.axad(18336)].ToString());
                }
                catch
                {
                    dLocal = 0d;
                }
                try
                {
                    dPaid = double.Parse(awig[bv.axad(33350)].ToString());
                }
                catch
                {
                    dPaid = 0d;
                }

                // Example: amount 1000, paid 250, dSign -1 gives -750 in both the original and the
                // balance columns. The rate is local divided by amount, so local 1500 over amount
                // 1000 gives 1.5, rounded to FrmMain.piDecimalCur places with FrmMain.pMRound.
                awii[iRow][bv.axad(51048)] = (dAmount - dPaid) * dSign;
                awii[iRow][bv.axad(57328)] = (dAmount - dPaid) * dSign;
                awii[iRow][bv.axad(16723)] = Math.Round(dLocal / dAmount, FrmMain.piDecimalCur, FrmMain.pMRound);
                awii[iRow][bv.axad(349370)] = awig[bv.axad(349370)];
                awii[iRow][bv.axad(349364)] = awig[bv.axad(36886)];
                awii[iRow].EndEdit();
            }
            awig.Close();
            return iRow;
        }

        /// <summary>
        /// Rebuilds the open-item rows for the bank account selected in awmr. It sets the exchange
        /// rate from the account currency, stamps the account, rate and currency on the current
        /// header row, then adds awhc rows with a positive sign and awhd rows with a negative sign.
        /// </summary>
        private void LoadOutstanding()
        {
            try
            {
                awih.TaxData.Clear();
            }
            catch
            {
            }

            int iPos = this.BindingContext[awmr].Position;
            string sBankAC = "";
            string sDesc;
            // The description prefix used for every added row depends on iFormNo. Form 1 uses one
            // word and all other values use another.
            if (iFormNo == 1)
                sDesc = FrmMain.GetWord(bv.axad(321785));
            else
                sDesc = FrmMain.GetWord(bv.axad(590476));

            if (iPos != -1)
            {
                // When rows already exist, bIsAdding clears only the bank detail table, while bIsEditing
                // removes every awii row. Removal runs backwards so the indexes that are still to
                // be removed stay valid.
                if (awii.Count > 0)
                {
                    if (bIsAdding)
                    {
                        awnc.BankDetail.Clear();
                    }
                    else if (bIsEditing)
                    {
                        for (int i = awii.Count - 1; i >= 0; i--)
                            this.BindingContext[awii].RemoveAt(i);
                    }
                }

                try
                {
                    sBankAC = awmr[iPos][bv.axad(18157)].ToString().Trim();
                    awkm = awmr[iPos][bv.axad(64258)].ToString().Trim();
                }
                catch
                {
                }

                string sCurrency = "";
                try
                {
                    sCurrency = awmr[iPos][bv.axad(16761)].ToString().Trim();
                }
                catch
                {
                }

                // An account with no currency uses a rate of 1 and resets the currency controls.
                // It does not write to the header row.
                if (string.IsNullOrEmpty(sCurrency))
                {
                    exchangeRate = 1d;
                    textBox1.Text = bv.axad(4624);
                    textBox1.Refresh();
                    awnb.SelectedIndex = 0;
                }
                else
                {
                    // awjt chooses the selling rate instead of the buying rate for FrmMain.pdDate.
                    // Formatting the date to a short string and parsing it back drops the time of
                    // day. A rate of 0 is replaced by 1.
                    if (!awjt)
                        exchangeRate = FrmMain.GetBuyingRate(sCurrency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
                    else
                        exchangeRate = FrmMain.GetSellingRate(sCurrency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
                    if (exchangeRate == 0d)
                        exchangeRate = 1d;

                    int iDoc = this.BindingContext[dvHeader].Position;
                    if (iDoc != -1)
                    {
                        dvHeader[iDoc][bv.axad(18157)] = sBankAC;
                        dvHeader[iDoc][bv.axad(16723)] = exchangeRate;
                        dvHeader[iDoc][bv.axad(16761)] = sCurrency;
                        dvHeader[iDoc].EndEdit();
                    }
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        FrmMain.ConnectionStd.Open();
                }

                awrd.EditValue = awmr[iPos][bv.axad(19628)].ToString().Trim();
                awmp.SelectedIndex = awmp.FindStringExact(awmr[iPos][bv.axad(336391)].ToString().Trim());

                // Both queries are filtered by the same bank account. awhc also gets an extra
                // parameter set to true.
                awhc.Parameters[bv.axad(18157)].Value = sBankAC;
                awhc.Parameters[bv.axad(63697)].Value = true;
                awhd.Parameters[bv.axad(18157)].Value = sBankAC;

                string sTitle = iFormNo == 1 ? FrmMain.GetWord(bv.axad(959233)) : FrmMain.GetWord(bv.axad(959291));
                awnf.Text = sTitle + bv.axad(61014) + awma.Text + bv.axad(61014) + awkm;
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // With bIsAdding set, the existing rows are accepted before new rows are added, so only the
            // rows added here show up as new.
            if (bIsAdding)
                awii.Table.AcceptChanges();

            // iRow stays -1 only when neither query returned a row. That is what disables the
            // reference grid below.
            int iRow = -1;
            iRow = AddOutstandingRows(awhc, sDesc, 1d, iRow);
            iRow = AddOutstandingRows(awhd, sDesc, -1d, iRow);
            FrmMain.ConnectionStd.Close();

            if (iRow == -1)
                EnableReferenceGrid(false);
            else
                EnableReferenceGrid(true);

            // The follow-up step and the bUserEdited flag apply only when neither bIsAdding nor bIsEditing is set
            // and rows were added.
            if (!bIsAdding && !bIsEditing && iRow != -1)
            {
                StartEditing();
                bUserEdited = true;
            }

            // The charge label is always reset to zero, formatted with the pattern from
            // bv.axad(18363).
            double dTotal = 0d;
            lblCharge.Text = dTotal.ToString(bv.axad(18363));
        }

        /// <summary>
        /// Fills BankR, BankDetailR and GLMastR for the date range in awlq and awlr. Each table is
        /// cleared first and loaded in its own try, so a failing query leaves its table empty
        /// without stopping the other two.
        /// </summary>
        private void LoadBankReport()
        {
            // Parsing the short date strings drops the time of day. Adding one day makes the upper
            // bound midnight after the chosen end day, so for an end day N the parameter is N+1 at
            // 00:00.
            DateTime dtFrom = DateTime.Parse(awlq.Value.ToShortDateString());
            DateTime dtTo = DateTime.Parse(awlr.Value.ToShortDateString());
            dtTo = dtTo.AddDays(1d);

            awhz.Parameters[bv.axad(17551)].Value = dtFrom;
            awhz.Parameters[bv.axad(17541)].Value = dtTo;
            awhx.Parameters[bv.axad(17551)].Value = dtFrom;
            awhx.Parameters[bv.axad(17541)].Value = dtTo;
            awhy.Parameters[bv.axad(17551)].Value = dtFrom;
            awhy.Parameters[bv.axad(17541)].Value = dtTo;

            try
            {
                // Tables are cleared only when they already hold rows.
                if (awnc.BankDetailR.Rows.Count > 0)
                    awnc.BankDetailR.Clear();
                if (awnc.GLMastR.Rows.Count > 0)
                    awnc.GLMastR.Clear();
                if (awnc.BankR.Rows.Count > 0)
                    awnc.BankR.Clear();
            }
            catch
            {
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                awnc.BankR.Load(awhz.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                awnc.BankDetailR.Load(awhx.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                awnc.GLMastR.Load(awhy.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            ShowRecordCount();
        }

        /// <summary>
        /// Same date handling as LoadBankReport, using awls and awlt. awib loads the header table
        /// and awia the detail table of whichever set iFormNo selects.
        /// </summary>
        private void LoadInvoiceReport()
        {
            DateTime dtFrom = DateTime.Parse(awls.Value.ToShortDateString());
            DateTime dtTo = DateTime.Parse(awlt.Value.ToShortDateString());
            dtTo = dtTo.AddDays(1d);

            awib.Parameters[bv.axad(17551)].Value = dtFrom;
            awib.Parameters[bv.axad(17541)].Value = dtTo;
            awia.Parameters[bv.axad(17551)].Value = dtFrom;
            awia.Parameters[bv.axad(17541)].Value = dtTo;

            // iFormNo 2 fills the purchase tables and any other value fills the sales tables, and
            // both use the same two commands.
            if (iFormNo == 2)
            {
                try
                {
                    if (awnk.PurchaseDetailR.Rows.Count > 0)
                        awnk.PurchaseDetailR.Clear();
                    if (awnk.PurchaseR.Rows.Count > 0)
                        awnk.PurchaseR.Clear();
                }
                catch
                {
                }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                try
                {
                    awnk.PurchaseR.Load(awib.ExecuteReader());
                }
                catch
                {
                }
                try
                {
                    awnk.PurchaseDetailR.Load(awia.ExecuteReader());
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    if (awnk.SalesDetailR.Rows.Count > 0)
                        awnk.SalesDetailR.Clear();
                    if (awnk.SalesR.Rows.Count > 0)
                        awnk.SalesR.Clear();
                }
                catch
                {
                }
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                try
                {
                    awnk.SalesR.Load(awib.ExecuteReader());
                }
                catch
                {
                }
                try
                {
                    awnk.SalesDetailR.Load(awia.ExecuteReader());
                }
                catch
                {
                }
            }
            FrmMain.ConnectionStd.Close();
            ShowRecordCount();
        }

        /// <summary>
        /// The document is reloaded only while awjk is set. The record count is refreshed in either
        /// case.
        /// </summary>
        private void cboDocNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (awjk)
                LoadDocument(awlx.Text);
            ShowRecordCount();
        }

        /// <summary>
        /// Sets the toolbar for the selected tab, then updates the status bar count. Tab 1 allows
        /// everything but print to be disabled, and tab 2 allows print only.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (awli.SelectedIndex == 0)
            {
                // On the voucher tab, while bIsAdding or bIsEditing is set, the toolbar allows only save and
                // restore. Otherwise it goes back to the state kept in awkn.
                if (bIsAdding || bIsEditing)
                    RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                else
                    RefreshToolbarColor(awkn);
                ShowRecordCount();
            }
            else if (awli.SelectedIndex == 1)
            {
                RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint);
            }
            else if (awli.SelectedIndex == 2)
            {
                RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.PrintOnly);
            }
            ShowRecordCount();
        }

        /// <summary>
        /// Shows the row count of the list behind the selected tab: dvHeader for tab 0, awni for
        /// tab 1 and awmx for tab 2, formatted with FrmMain.pszNumberF. For any other index the
        /// status text is left unchanged.
        /// </summary>
        private void ShowRecordCount()
        {
            switch (awli.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + dvHeader.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + awni.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + awmx.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        #endregion

    }
}
