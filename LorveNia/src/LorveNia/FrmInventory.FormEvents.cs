/*
 * Tracks edits on the inventory form, builds the category tree, and moves between the main page
 * and the units, warehouse-location and price-level panels. Most change handlers share one rule:
 * when neither bNew nor bEdit is set and a guard flag (CantallowEscape or akxs) holds, they call
 * AssignEditRecord or AssignGridOther and set HasChanged. FillTree hides tvCategory, queues
 * FillTreeNodes through BeginInvoke and starts timerTree. Selecting a tree node filters aldd by
 * the tags along the node's path, then either loads serial rows or totals quantity and value.
 * Database reads open FrmMain.ConnectionStd only when it is closed, and close it afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmInventory : MDIForm
    {
        #region user form event handler

        private void ChangesMade(object sender, System.EventArgs e)
        {
            // The index check runs only while CantallowEscape is true. When it is false the
            // dirty-state block below is skipped too, so the handler does nothing.
            if (CantallowEscape)
            {
                String s = aldk.SelectedValue.ToString();

                // Index 4 is accepted only for the three item types listed; any other type snaps
                // the selection back to FrmMain.piCost and shows costMessage, and no dirty flag is set.
                if (aleh.SelectedIndex == 4)
                {
                    if (!(s == bv.axad(18222) || s == bv.axad(33088) || s == bv.axad(84258)))
                    {
                        aleh.SelectedIndex = FrmMain.piCost;
                        MessageBox.Show(costMessage, FrmMain.psTitle,
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                      MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
            }

            // The dirty state is recorded only while neither bNew nor bEdit is set and CantallowEscape is
            // true.
            if (!bNew && !bEdit && CantallowEscape)
            {
                AssignEditRecord();
                HasChanged = true;
            }
        }

        /// <summary>
        /// Follows the same dirty-state rule as ChangesMade. Then, while CantallowEscape holds, it
        /// refills the unit combo. An exception from FillUnitCombo is swallowed, so the change is
        /// still recorded.
        /// </summary>
        private void ChangesMadeTx(object sender, System.EventArgs e)
        {
            if (!bNew && !bEdit && CantallowEscape)
            {
                AssignEditRecord();
                HasChanged = true;
            }

            if (CantallowEscape)
            {
                try { FillUnitCombo(); }
                catch { }
            }
        }

        /// <summary>
        /// Records the change under the usual rule, then switches four captions and the visibility
        /// of alfw and alfx according to the selected item type.
        /// </summary>
        private void ItemTypeChanged(object sender, System.EventArgs e)
        {
            if (!bNew && !bEdit && CantallowEscape)
            {
                AssignEditRecord();
                HasChanged = true;
            }

            // SelectedIndex is tested first, so SelectedValue is read only when an item is
            // selected. The two types tested here get the alternate captions and the extra
            // controls.
            if (aldk.SelectedIndex != -1 && (aldk.SelectedValue.ToString() == bv.axad(64356) || aldk.SelectedValue.ToString() == bv.axad(33145)))
            {
                albu.Text = FrmMain.GetWord(bv.axad(1081841));
                albv.Text = FrmMain.GetWord(bv.axad(1067356));
                alca.Text = FrmMain.GetWord(bv.axad(1081835));
                alcb.Text = FrmMain.GetWord(bv.axad(1081837));
                // aldr becomes editable only for a new record. Otherwise its ReadOnly value is
                // left as it was.
                if (bNew) aldr.ReadOnly = false;
                alfw.Visible = true;
                alfx.Visible = true;
                return;
            }

            // Any other type, or no selection at all, gets the default captions and hides alfw and
            // alfx.
            albu.Text = FrmMain.GetWord(bv.axad(740123));
            albv.Text = FrmMain.GetWord(bv.axad(32422));
            alca.Text = FrmMain.GetWord(bv.axad(48816));
            alcb.Text = FrmMain.GetWord(bv.axad(1081831));
            alfw.Visible = false;
            alfx.Visible = false;
        }

        /// <summary>
        /// Any key except Enter (13) and Escape (27) marks the form as changed, but only outside
        /// new and edit mode. This handler calls AssignGridOther rather than AssignEditRecord.
        /// </summary>
        private void FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (bNew || bEdit) return;
            if (e.KeyChar == '\r' || e.KeyChar == 27) return;

            AssignGridOther();
            HasChanged = true;
        }

        /// <summary>
        /// akxs gates only the AssignEditRecord call. HasChanged is set on every check change, even
        /// in new or edit mode.
        /// </summary>
        private void chkbEditStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (!bNew && !bEdit && akxs)
                AssignEditRecord();
            HasChanged = true;
        }

        private void chkbEditStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            // Enter moves focus to the next control, just as Tab does.
            if (e.KeyChar == 13)
            {
                this.ProcessTabKey(true);
            }
            // akxs is set by a key press or mouse down on a check box. From then on, the
            // CheckedChanged handlers that test it call AssignEditRecord.
            akxs = true;

        }

        private void chkbEditStatus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Setting akxs here means a check change made by a click also goes through
            // AssignEditRecord.
            akxs = true;
        }
        /// <summary>
        /// Leaving restores the AntiqueWhite background, and entering (below) paints akzc, so the
        /// focused check box stands out.
        /// </summary>
        private void chkActive_Leave(object sender, System.EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            chkBox.BackColor = Color.AntiqueWhite;

        }

        private void chkActive_Enter(object sender, System.EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            chkBox.BackColor = akzc;

        }

        private void chkMultiUnit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bNew && !bEdit && akxs)
                AssignEditRecord();

            // HasChanged and akxx are cleared while the new state is processed and set true again
            // at the end.
            HasChanged = false;
            akxx = false;

            if (albn.Checked)
            {
                // The two item types singled out in ItemTypeChanged cannot have several units.
                // Setting Checked to false re-enters this handler, which takes the else branch,
                // clears akxu and sets HasChanged and akxx back to true before the outer call
                // returns.
                if (aldk.SelectedValue.ToString() == bv.axad(64356) || aldk.SelectedValue.ToString() == bv.axad(33145))
                {
                    generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Serail_number_product_can_not_have_many_units);
                    albn.Checked = false;
                    return;
                }
                akxu = true;
                // The units and stock display is refreshed only when ally already has rows.
                if (ally.Count > 0) ShowUnitsAndStock();
            }
            else
            {
                akxu = false;
            }

            HasChanged = true;
            akxx = true;
        }

        /// <summary>
        /// aldu's Enabled state mirrors aldt.Checked. This handler never sets HasChanged.
        /// </summary>
        private void chkEnableText_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bNew && !bEdit && akxs)
                AssignEditRecord();

            if (aldt.Checked)
                aldu.Enabled = true;
            else
                aldu.Enabled = false;
        }
        #endregion

        #region subroutines
        /// <summary>
        /// Builds up to four tree levels. The top level comes from alap rows, plus one extra node
        /// labelled yFull. The second level comes from distinct aldd values under each top node,
        /// the third from FindUnitName, and the fourth from item rows. Each level's loop adds a
        /// node only when a value differs from the one before it, so it depends on the Sort set
        /// just before that loop.
        /// </summary>
        private void FillTreeNodes()
        {
            String yFull = FrmMain.GetWord(bv.axad(34905));
            Int32 i1, i2, i3, i4, j;
            String s, s1, s2, sInactive;

            tvCategory.BeginUpdate();
            tvCategory.Nodes.Clear();

            // When algg is checked, a prefix is prepended to every aldd RowFilter in this method.
            // Otherwise the prefix is an empty string.
            if (algg.Checked) sInactive = bv.axad(1081753); else sInactive = "";

            j = 0;
            alap.RowFilter = bv.axad(105538);
            for (i1 = 0; i1 < alap.Count; i1++)
            {
                s1 = alap[i1][bv.axad(4916)].ToString().Trim();
                if (FrmMain.psLanguage == bv.axad(4583))
                    s = alap[i1][bv.axad(4525)].ToString().Trim();
                else
                    s = alap[i1][bv.axad(18204)].ToString().Trim();

                // Rows with a blank name get no node. j counts only the nodes added, so Nodes[j]
                // is always the node just added.
                if (!string.IsNullOrEmpty(s))
                {
                    tvCategory.Nodes.Add(new TreeNode(s));
                    tvCategory.Nodes[j].Tag = s1;
                    j++;
                }
            }
            // The extra node is appended after all alap nodes. It carries a fixed tag instead of a
            // row's value.
            tvCategory.Nodes.Add(new TreeNode(yFull));
            tvCategory.Nodes[j].Tag = bv.axad(105548);

            aldd.Sort = bv.axad(18608);
            for (i1 = 0; i1 < tvCategory.Nodes.Count; i1++)
            {
                aldd.RowFilter = sInactive + bv.axad(105587) + tvCategory.Nodes[i1].Tag.ToString() + bv.axad(5791);
                aldd.Sort = bv.axad(19265);

                s1 = "";
                j = 0;
                if (aldd.Count > 0)
                {
                    for (i2 = 0; i2 < aldd.Count; i2++)
                    {
                        this.BindingContext[aldd].Position = i2;
                        drvSelect = (DataRowView)this.BindingContext[aldd].Current;
                        s2 = drvSelect[bv.axad(19265)].ToString().Trim();

                        // Only a change from the previous value starts a new child. For example,
                        // sorted values A, A, B give two nodes, A and B.
                        if (s1 != s2)
                        {
                            s = FindDescription(bv.axad(29777), s2);
                            s1 = s2;

                            if (!string.IsNullOrEmpty(s))
                            {
                                tvCategory.Nodes[i1].Nodes.Add(new TreeNode(s));
                                tvCategory.Nodes[i1].Nodes[j].Tag = s2;
                                j++;
                            }
                        }
                    }
                }

            }
            // alap's Sort is saved here and restored at the end. Its RowFilter is reset to empty
            // there, not restored.
            string sBackup = alap.Sort;

            alap.RowFilter = bv.axad(105580);
            alap.Sort = bv.axad(105501);

            for (i1 = 0; i1 < tvCategory.Nodes.Count; i1++)
            {
                for (i2 = 0; i2 < tvCategory.Nodes[i1].Nodes.Count; i2++)
                {
                    // The filter combines the top node's tag and the second-level node's tag, so
                    // each third-level list is limited to that branch.
                    aldd.RowFilter = sInactive + bv.axad(105587) + tvCategory.Nodes[i1].Tag.ToString() + bv.axad(105479) + tvCategory.Nodes[i1].Nodes[i2].Tag.ToString() + bv.axad(5791);
                    aldd.Sort = bv.axad(33087);

                    if (aldd.Count > 0)
                    {
                        s1 = "";
                        j = 0;
                        for (i3 = 0; i3 < aldd.Count; i3++)
                        {
                            this.BindingContext[aldd].Position = i3;
                            s2 = aldd[i3][bv.axad(33087)].ToString().Trim();

                            if (s1 != s2)
                            {
                                s = FindUnitName(aldd[i3][bv.axad(18608)], aldd[i3][bv.axad(19265)], aldd[i3][bv.axad(33087)]);
                                // A third-level node never has a blank label; when FindUnitName returns
                                // nothing, the yFull text is used instead.
                                if (string.IsNullOrEmpty(s)) s = yFull;
                                s1 = s2;
                                tvCategory.Nodes[i1].Nodes[i2].Nodes.Add(new TreeNode(s));
                                tvCategory.Nodes[i1].Nodes[i2].Nodes[j].Tag = s2;
                                j++;
                            }
                        }
                    }
                }
            }

            for (i1 = 0; i1 < tvCategory.Nodes.Count; i1++)
            {
                for (i2 = 0; i2 < tvCategory.Nodes[i1].Nodes.Count; i2++)
                {
                    for (i3 = 0; i3 < tvCategory.Nodes[i1].Nodes[i2].Nodes.Count; i3++)
                    {
                        aldd.RowFilter = sInactive + bv.axad(105587) + tvCategory.Nodes[i1].Tag.ToString() + bv.axad(105479) + tvCategory.Nodes[i1].Nodes[i2].Tag.ToString() + bv.axad(105527) + tvCategory.Nodes[i1].Nodes[i2].Nodes[i3].Tag.ToString() + bv.axad(5791);
                        aldd.Sort = bv.axad(4542);

                        if (aldd.Count > 0)
                        {
                            s1 = "";
                            j = 0;
                            for (i4 = 0; i4 < aldd.Count; i4++)
                            {
                                this.BindingContext[aldd].Position = i4;
                                s2 = aldd[i4][bv.axad(4542)].ToString().Trim();

                                if (s1 != s2)
                                {
                                    s = aldd[i4][bv.axad(4525)].ToString().Trim();
                                    s1 = s2;
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        // The label joins the value and its description with a
                                        // separator. The Tag holds only the value, and
                                        // tvInventory_AfterSelect uses the Tag when it builds
                                        // filters.
                                        tvCategory.Nodes[i1].Nodes[i2].Nodes[i3].Nodes.Add(new TreeNode(s2 + bv.axad(63511) + s));
                                        tvCategory.Nodes[i1].Nodes[i2].Nodes[i3].Nodes[j].Tag = s2;
                                        j++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            tvCategory.EndUpdate();
            alap.RowFilter = "";
            alap.Sort = sBackup;
            // Nodes[0] always exists, because the yFull node is added even when alap has no rows.
            // bTreeReady is set only after the whole build.
            tvCategory.Nodes[0].ExpandAll();
            bTreeReady = true;
        }

        private void FillTree()
        {
            tvCategory.Visible = false;
            bTreeReady = false;
            // The tree build is queued on the UI thread while the control stays hidden; timerTree is started
            // at the same moment, and bTreeReady is false until FillTreeNodes sets it as its last step.
            this.BeginInvoke(new MethodInvoker(FillTreeNodes));
            timerTree.Start();
        }

        private void tvInventory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            akxy = true;
            string s = "";
            int iPos = -1, iLevel;
            double dOnHand = 0, dValue = 0, dAvg = 0;

            // Counts how often the searched string occurs in FullPath to get the node's depth. A
            // root has none, so the loop breaks with iLevel 0. A node with three occurrences
            // breaks with iLevel 3. The count stops at 10.
            for (iLevel = 0; iLevel <= 10; iLevel++)
            {
                iPos = e.Node.FullPath.IndexOf(bv.axad(103806), iPos + 1);
                if (iPos == -1) break;
            }

            // Each depth builds a filter from the node's tag and its ancestors' tags. For any
            // depth above 3, s stays empty and the filter is cleared.
            switch (iLevel)
            {
                case 0: s = bv.axad(105587) + e.Node.Tag.ToString() + bv.axad(5791);
                    break;
                case 1: s = bv.axad(1081731) + e.Node.Tag.ToString() + bv.axad(1081785) + e.Node.Parent.Tag.ToString() + bv.axad(5791);
                    break;
                case 2: s = bv.axad(1081772) + e.Node.Tag.ToString() + bv.axad(105479) + e.Node.Parent.Tag.ToString() + bv.axad(1081785) + e.Node.Parent.Parent.Tag.ToString() + bv.axad(5791);
                    // akyu records the selected tag only at depths 2 and 3.
                    akyu = e.Node.Tag.ToString();
                    break;
                case 3: s = bv.axad(57456) + e.Node.Tag.ToString() + bv.axad(105527) + e.Node.Parent.Tag.ToString() + bv.axad(105479) + e.Node.Parent.Parent.Tag.ToString() + bv.axad(1081785) + e.Node.Parent.Parent.Parent.Tag.ToString() + bv.axad(5791);
                    akyu = e.Node.Tag.ToString();
                    break;
            }

            aldd.RowFilter = s;

            // Quantity and value are summed over the filtered rows. A cell that cannot be cast to
            // double, such as DBNull, is skipped by the empty catch.
            for (int i = 0; i < aldd.Count; i++)
            {
                try { dOnHand = dOnHand + (double)aldd[i][bv.axad(4160)]; }
                catch { }
                try { dValue = dValue + (double)aldd[i][bv.axad(33055)]; }
                catch { }
            }
            if (alde.Count > 0)
            {
                try { dsReport.InventorySerial1.Clear(); }
                catch { }
            }
            // When the filter leaves exactly one row of the given type, that item's serial rows
            // are reloaded, aldf is enabled and the location summary is computed. The total labels
            // below are not updated on this path.
            if (aldd.Count == 1 && aldd[0][bv.axad(33108)].ToString() == bv.axad(18222))
            {
                // The grid is unbound while the serial table loads and is rebound to alde
                // afterwards.
                aljk.DataSource = null;
                akvz.Parameters[bv.axad(4542)].Value = aldd[0][bv.axad(4542)];
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
                try { dsReport.InventorySerial1.Load(akvz.ExecuteReader()); }
                catch { }
                FrmMain.ConnectionStd.Close();
                aljk.DataSource = alde;

                aldf.Enabled = true;
                CalculateLocationSummary();
                return;
            }

            try
            {
                // Division happens only for a non-zero quantity. For example, value 250 over
                // quantity 10 gives 25, rounded to FrmMain.piDecimal places using FrmMain.pMRound.
                // Otherwise dAvg stays 0.
                if (dOnHand != 0)
                    dAvg = Math.Round(dValue / dOnHand, FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch { }

            alat.Text = dOnHand.ToString(FrmMain.pszNumberF0);
            alau.Text = dValue.ToString(bv.axad(18363));
            alav.Text = dAvg.ToString(FrmMain.pszNumberF000);
            aldf.Enabled = false;
        }

        /// <summary>
        /// Reloads InventoryPriceLevel for the item code in almy. The grid is unbound during the
        /// load, and load errors are swallowed.
        /// </summary>
        private void FillPriceLevel()
        {
            alkl.DataSource = null;
            try
            {
                if (dvPriceLevels.Count > 0) dsReport.InventoryPriceLevel.Clear();
            }
            catch { }

            akvv.Parameters[bv.axad(4542)].Value = almy.Text;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try { dsReport.InventoryPriceLevel.Load(akvv.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();
            alkl.DataSource = dvPriceLevels;
        }

        /// <summary>
        /// Looks up a product from the three category combo values. Its price-level rows are then
        /// copied into dvPriceLevels under the current item code.
        /// </summary>
        private void LoadPriceLevelFromCategory()
        {
            int iRow;

            akvo.Parameters[bv.axad(18608)].Value = alcv.SelectedValue.ToString();
            akvo.Parameters[bv.axad(19265)].Value = alcu.SelectedValue.ToString();
            akvo.Parameters[bv.axad(33087)].Value = aldp.SelectedValue.ToString();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();

            string sProduct = "";
            try { sProduct = (string)akvo.ExecuteScalar(); }
            catch { }
            // If the lookup returns nothing or fails, no rows are added.
            if (string.IsNullOrEmpty(sProduct)) return;

            akvp.Parameters[bv.axad(4542)].Value = sProduct;
            // Price levels are read as of the day before FrmMain.pdDate. Each row found is added
            // to dvPriceLevels under the current item code.
            akvp.Parameters[bv.axad(110637)].Value = FrmMain.pdDate.AddDays(-1d);
            akwx = akvp.ExecuteReader();
            while (akwx.Read())
            {
                this.BindingContext[dvPriceLevels].AddNew();
                // After AddNew, the binding position is the index of the new row, and that index
                // is used to fill the row.
                iRow = this.BindingContext[dvPriceLevels].Position;
                dvPriceLevels[iRow][bv.axad(4542)] = almy.Text;
                // If a column copy fails, the remaining columns of that row are skipped. The row
                // is still committed by EndEdit.
                try
                {
                    dvPriceLevels[iRow][bv.axad(4916)] = akwx[bv.axad(4916)];
                    dvPriceLevels[iRow][bv.axad(110628)] = akwx[bv.axad(110628)];
                    dvPriceLevels[iRow][bv.axad(110635)] = akwx[bv.axad(110635)];
                    dvPriceLevels[iRow][bv.axad(110642)] = akwx[bv.axad(110642)];
                    dvPriceLevels[iRow][bv.axad(110637)] = akwx[bv.axad(110637)];
                }
                catch { }
                dvPriceLevels[iRow].EndEdit();
            }
            akwx.Close();
            FrmMain.ConnectionStd.Close();

            // The change is recorded only when both views have rows and the form is in neither new
            // nor edit mode.
            if (!bNew && !bEdit && dvInventory.Count > 0 && dvPriceLevels.Count > 0)
            {
                AssignGridOther();
                HasChanged = true;
            }
        }
        #endregion

        #region event handlers

        /// <summary>
        /// Opens the units panel, but only when albn is checked. iDeleteMode 1 and the toolbar
        /// state tie delete actions to this panel.
        /// </summary>
        private void btnUnits_Click(object sender, System.EventArgs e)
        {
            if (!albn.Checked) return;

            this.BindingContext[dvInventory].EndCurrentEdit();
            akxx = false;
            iDeleteMode = 1;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);

            // When allz is empty, a first row is created for the current item code, with its
            // factor column set to 1.
            if (allz.Count == 0)
            {
                this.BindingContext[allz].AddNew();
                allz[0][bv.axad(4542)] = dvInventory[this.BindingContext[dvInventory].Position][bv.axad(4542)];
                allz[0][bv.axad(16602)] = 1;
            }

            // Unit rows added from now on default to a factor of 2.
            ally.Table.Columns[bv.axad(16602)].DefaultValue = 2;
            albb.BringToFront();
            albb.Refresh();
        }

        private void btnUnitsOk_Click(object sender, System.EventArgs e)
        {
            // The grid's open editor is committed first, so values still being typed are included
            // in the checks.
            alln.CloseEditor();
            alln.UpdateCurrentRow();
            this.BindingContext[ally].EndCurrentEdit();
            this.BindingContext[allz].EndCurrentEdit();

            // With no unit rows, albn is unchecked and the main page is restored. Execution then
            // continues into the checks below.
            if (ally.Count == 0)
            {
                albn.Checked = false;
                ReturnToMainPage();
            }

            bool bError = false;
            string sMsg = "";
            if (string.IsNullOrEmpty(allz[0][bv.axad(18387)].ToString().Trim()))
            {
                sMsg = FrmMain.GetWord(bv.axad(85301));
                errorProvider.SetError(allx, sMsg);

                MessageBox.Show(sMsg,
                                        FrmMain.psTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1);
                bError = true;
            }

            string sPrev = "";
            string sUnit = "";
            // Sorting by unit puts duplicates next to each other, so comparing with sPrev finds
            // them. For example, BOX, EA, EA reports EA once.
            ally.Sort = bv.axad(18387);
            ally.RowFilter = "";
            for (int i = 0; i < ally.Count; i++)
            {
                sUnit = ally[i][bv.axad(18387)].ToString();
                // A factor that cannot be parsed is marked as an error rather than being saved.
                double dFactor;
                if (!double.TryParse(ally[i][bv.axad(16602)].ToString(), out dFactor)) bError = true;
                if (sPrev == sUnit)
                {
                    sMsg = FrmMain.GetWord(bv.axad(85301)) + bv.axad(84436) + sUnit;
                    MessageBox.Show(sMsg,
                                        FrmMain.psTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1);
                    bError = true;
                }
                sPrev = sUnit;
                // Each row's description is refreshed from FrmMain.GetUNDescription, even when an
                // error has already been found.
                ally[i][bv.axad(4525)] = FrmMain.GetUNDescription(ally[i][bv.axad(18387)].ToString());
                ally[i].EndEdit();
            }
            ally.Sort = "";
            // On any error the panel stays open. The sort has already been cleared.
            if (bError) return;

            DataRowView drProduct = (DataRowView)this.BindingContext[dvInventory].Current;
            // The product's two unit columns are replaced by the unit of the first allz row only
            // when their current value is not found in alma.
            if (alma.Find(drProduct[bv.axad(18387)]) == -1)
                drProduct[bv.axad(18387)] = allz[0][bv.axad(18387)];
            if (alma.Find(drProduct[bv.axad(58779)]) == -1)
                drProduct[bv.axad(58779)] = allz[0][bv.axad(18387)];
            drProduct.EndEdit();
            ReturnToMainPage();
        }

        private void btnLocation_Click(object sender, System.EventArgs e)
        {
            if (dvInventory.Count == 0) return;

            this.BindingContext[dvInventory].EndCurrentEdit();
            akxx = false;
            iDeleteMode = 3;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DeleteOnly);
            // New location rows default to the current item's code.
            dvLocations.Table.Columns[bv.axad(4542)].DefaultValue = dvInventory[this.BindingContext[dvInventory].Position][bv.axad(4542)];
            albc.BringToFront();
        }

        private void btnLocationOk_Click(object sender, System.EventArgs e)
        {
            aljv.CloseEditor();
            aljv.UpdateCurrentRow();

            double dTotal = 0;
            // A row whose quantity cannot be cast is deleted, and the sum restarts from the first
            // row. For example, rows 5, bad, 3: bad is deleted, the sum restarts, and the total is
            // 8.
            for (int i = 0; i < dvLocations.Count; i++)
            {
                try { dTotal += (double)dvLocations[i][bv.axad(4160)]; }
                catch
                {
                    dvLocations[i].Delete();
                    i = -1;
                    dTotal = 0;
                }
            }

            double dOnHand = 0;
            try
            {
                // On-hand stays 0 when there is no current row or its value is not a double.
                if (this.BindingContext[dvInventory].Position != -1)
                    dOnHand = (double)dvInventory[this.BindingContext[dvInventory].Position][bv.axad(4160)];
            }
            catch { }

            // The warehouse total may exceed on-hand only when neither bNew nor bEdit is set;
            // otherwise the panel stays open and the message is shown.
            if (dTotal <= dOnHand || (!bNew && !bEdit))
            {
                ReturnToMainPage();
                return;
            }

            // The message includes the on-hand quantity, and the location panel stays in front.
            MessageBox.Show(bv.axad(1081434) + dOnHand.ToString(bv.axad(18363)) + bv.axad(1081459),
                                        FrmMain.psTitle,
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Opens the price-level panel with defaults for new rows. The item code and a unit column
        /// come from the current inventory row, one date column defaults to akyl, and another to
        /// five years after akyl.
        /// </summary>
        private void btnPriceLevel_Click(object sender, System.EventArgs e)
        {
            if (dvInventory.Count == 0) return;

            akxx = false;
            iDeleteMode = 4;
            this.BindingContext[dvInventory].EndCurrentEdit();
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DeleteOnly);
            dvPriceLevels.Table.Columns[bv.axad(4542)].DefaultValue = dvInventory[this.BindingContext[dvInventory].Position][bv.axad(4542)];
            dvPriceLevels.Table.Columns[bv.axad(110628)].DefaultValue = dvInventory[this.BindingContext[dvInventory].Position][bv.axad(58779)];
            dvPriceLevels.Table.Columns[bv.axad(110642)].DefaultValue = akyl;
            dvPriceLevels.Table.Columns[bv.axad(110637)].DefaultValue = akyl.AddYears(5);
            // The unit list is filled from the current item's unit column before the panel is
            // shown.
            FillSingleUnit(dvInventory[this.BindingContext[dvInventory].Position][bv.axad(18387)].ToString());
            albd.BringToFront();
        }

        #endregion
    }
}
