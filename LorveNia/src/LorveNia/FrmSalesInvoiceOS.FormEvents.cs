/*
 * Event handlers and helpers for a sales-invoice form that track maximize and restore, hide and
 * re-show the control lr around resizes, recompute invoice totals, load period data and preview,
 * print or design reports. Resize starts a worker thread that waits 200 ms, stores the maximized
 * state in vc and marshals back to show lr, while Layout hides lr and resets text selections
 * unless vc is set and ke is not. CalculateDetail sums the detail rows in jz, applies discounts,
 * tax and header amounts, and writes formatted totals to labels. FrmPreview and ReportDesign share
 * the cached report jn and its name vb, and the grid handlers keep two views in step.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading;
using SpreadsheetGear;
using System.Reflection;
using DevExpress.XtraReports.Parameters;

namespace LorveNia
{
    public partial class FrmSalesInvoiceOS : MDIForm
    {
        /// <summary>
        /// Watches system commands so FrmMain.pbIsMaximized records whether the last maximize or
        /// restore command was a maximize.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // Win32 keeps internal flags in the low four bits of wParam, so the value is
                // masked with 0xFFF0 before it is compared.
                if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE || ((int)m.WParam & 0xFFF0) == SC_RESTORE)
                {
                    FrmMain.pbIsMaximized = false;

                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                        FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        private void SalesInvoiceFrm_Resize(object sender, EventArgs e)
        {
            // A maximize after vc has been set is skipped, so it does not start another delayed
            // re-show.
            if (FrmMain.pbIsMaximized && vc) return;

            vc = false;
            bool lbMaximized = false;
            if (this.WindowState == FormWindowState.Maximized)
                lbMaximized = true;

            // The wait runs on its own thread so the UI thread stays free to finish the resize and
            // layout before lr is shown again.
            System.Threading.ThreadStart th = delegate
            {
                SetControlVisibleLisenter(lbMaximized);
            };

            new Thread(th).Start();
        }

        /// <summary>
        /// Runs on the worker thread: it sleeps 200 ms, stores the flag in vc, then uses Invoke so
        /// that setThread touches lr on the thread that owns it. Any exception from Invoke, such as
        /// one raised when the form is already gone, is swallowed.
        /// </summary>
        void SetControlVisibleLisenter(bool warna)
        {
            int delay_milli_sec = 200;

            Thread.Sleep(delay_milli_sec);
            vc = warna;

            try
            {
                //do this to for the control invoke thread owner 
                this.lr.Invoke(new MethodInvoker(setThread));
            }
            catch { }
        }

        private void setThread()
        {
            lr.Visible = true;
        }

        private void SalesInvoiceFrm_Layout(object sender, EventArgs e)
        {
            // While vc is set and ke is clear, layout passes change nothing. Otherwise lr is
            // hidden until the delayed setThread call or Shown makes it visible again.
            if (vc && !ke) return;

            lr.Visible = false;
            if (FrmMain.pbFontChange)
            {
                ka.ControlsSizeGet(this, kg, kf);
            }
            // Select(0, 0) puts each caret at the start with nothing selected, so the text boxes
            // do not show highlighted text after a layout pass.
            oe.Select(0, 0);
            of.Select(0, 0);
            mo.Select(0, 0);
            mp.Select(0, 0);
            se.Select(0, 0);
            nv.Select(0, 0);
            mz.Select(0, 0);
            na.Select(0, 0);
            ok.Select(0, 0);
            nz.Select(0, 0);
            ns.Select(0, 0);
        }

        private void SalesInvoiceFrm_Shown(object sender, EventArgs e)
        {
            lr.Visible = true;
        }

        private void SalesInvoiceFrm_Leave(object sender, EventArgs e)
        {
            // Runs the layout reset and then shows lr again (the first display, FrmSalesInvoiceOS_Shown).
            SalesInvoiceFrm_Layout(sender, e);
            SalesInvoiceFrm_Shown(sender, e);
        }

        /// <summary>
        /// Rebuilds three running totals from the rows of jz: kh holds subtotals, ki holds discount
        /// amounts and kj holds tax. It then adds the header amounts and writes the results to ps,
        /// pr, pq and pp. Any field that cannot be read as a double stays 0.
        /// </summary>
        private void CalculateDetail()
        {
            kh = 0;
            ki = 0;
            kj = 0;

            for (int i = 0; i < jz.Count; i++)
            {
                double SubTotal = 0;
                double Disc = 0;
                double DiscAmount = 0;
                double DPP11 = 0;
                double PPN = 0;

                try
                {
                    SubTotal = (double)jz[i][bv.axad(18336)];
                }
                catch
                {
                }

                try
                {
                    Disc = (double)jz[i][bv.axad(16512)];
                }
                catch
                {
                }

                try
                {
                    PPN = (double)jz[i][bv.axad(17250)];
                }
                catch
                {
                }

                // Rows whose subtotal is 0 add nothing, not even a stored discount or tax.
                if (SubTotal != 0)
                {
                    kh = kh + SubTotal;


                    // A discount percentage takes precedence over the stored discount amount. For
                    // example, a subtotal of 1000 at 10 gives 100.
                    if (Disc != 0)
                        DiscAmount = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(SubTotal * Disc / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    else
                    {
                        try
                        {
                            DiscAmount = (double)jz[i][bv.axad(16555)];
                        }
                        catch
                        {
                        }
                    }

                    ki = ki + DiscAmount;

                    // When checkBox1 is checked, tax is added on top: (1000 - 100) * 11 / 100 =
                    // 99. When it is clear, tax is taken out of the net as already included: 900 -
                    // 900 / 1.11 = 89.19.
                    if (PPN != 0)
                    {
                        if (checkBox1.Checked)
                            DPP11 = System.Convert.ToDouble(Math.Round(Convert.ToDecimal((SubTotal - DiscAmount) * PPN / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            double DPP = (SubTotal - DiscAmount);
                            DPP11 = Math.Round((DPP - DPP / (1 + (PPN / 100))), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }

                    kj = kj + DPP11;
                }
            }

            // The header discount and tax are read from the current row of ma. They are kept in kk
            // and kl, then summed into pInvHeaderDiscAmount, which from here on holds both.
            double pInvHeaderDiscAmount = 0;
            double pInvHeaderTaxAmount = 0;

            try
            {
                pInvHeaderDiscAmount = (double)ma[BindingContext[ma].Position]["pFakturDiscAmount"];
            }
            catch
            {
            }

            try
            {
                pInvHeaderTaxAmount = (double)ma[BindingContext[ma].Position]["pFakturTaxAmount"];
            }
            catch
            {
            }

            kk = pInvHeaderDiscAmount;
            kl = pInvHeaderTaxAmount;

            pInvHeaderDiscAmount = pInvHeaderDiscAmount + pInvHeaderTaxAmount;

            // When oa is checked, the per-row tax is dropped and recomputed once from the net
            // totals with the header tax rate, using the same inclusive or exclusive rule.
            if (oa.Checked)
            {
                double pHPPN = 0;
                try
                {
                    pHPPN = (double)ma[BindingContext[ma].Position][bv.axad(17250)];
                }
                catch
                {
                }
                if (checkBox1.Checked)
                {
                    kj = System.Convert.ToDouble(Math.Round(Convert.ToDecimal((kh - ki) * pHPPN / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    double DPP = (kh - ki);
                    kj = Math.Round(DPP - (DPP / (1 + (pHPPN / 100))), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }

            ps.Text = kj.ToString("#,#.00");
            pr.Text = ki.ToString("#,#.00");
            pq.Text = pInvHeaderDiscAmount.ToString("#,#.00");
            // The tax is added to the grand total only in exclusive mode. In inclusive mode it is
            // already part of the subtotals.
            if (checkBox1.Checked)
            {
                kh = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(kh - ki + kj + pInvHeaderDiscAmount), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                kh = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(kh - ki + pInvHeaderDiscAmount), FrmMain.piDecimal, FrmMain.pMRound));
            }

            pp.Text = kh.ToString("#,#.00");
        }

        /// <summary>
        /// Does nothing when no report layout is chosen in ok. Before the report is built, any
        /// pending grid edit is committed so the current row is included.
        /// </summary>
        void FrmPreview()
        {
            if (ok.SelectedIndex == -1) return;

            tt.CloseEditor();

            bool bRet = tt.UpdateCurrentRow();

            System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = oldCursor;

            // The report is rebuilt only when the chosen layout name differs from the cached vb.
            // Otherwise the jn built earlier is reused.
            if (vb != ok.Text)
            {
                vb = ok.Text;
                jn = new DevExpress.XtraReports.UI.XtraReport();
                ka.CreateReport(jn, int.Parse(ok.SelectedValue.ToString()));
            }
            // The report Tag decides the filter and sort of the SalesDetail1 view. SalesNR and
            // SalesROS keep only rows with category 1. Any other Tag leaves the view as it was
            // last set.
            if (jn.Tag.ToString() == "SalesOS")
            {
                me.SalesDetail1.DefaultView.RowFilter = "";
                me.SalesDetail1.DefaultView.Sort = "iSalesDetailID, szControlNo ASC";
            }
            else if (jn.Tag.ToString() == "SalesAR")
            {
                me.SalesDetail1.DefaultView.RowFilter = "";
                me.SalesDetail1.DefaultView.Sort = "zGroup, szProduct ASC";
            }
            else if (jn.Tag.ToString() == "SalesNR")
            {
                me.SalesDetail1.DefaultView.RowFilter = "iSalesDetailCategory = 1";
                me.SalesDetail1.DefaultView.Sort = "iSalesDetailID, szControlNo ASC";
            }
            else if (jn.Tag.ToString() == "SalesROS")
            {
                me.SalesDetail1.DefaultView.RowFilter = "iSalesDetailCategory = 1";
                me.SalesDetail1.DefaultView.Sort = "zGroup, szProduct ASC";
            }

            jn.DataSource = me.SalesDetail1.DefaultView;
            ReportPrintTool myRepTool1 = new ReportPrintTool(jn);
            myRepTool1.Report.CreateDocument(false);

            // kd switches between sending the report to a printer through the print dialog and
            // showing a preview window.
            if (kd)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                myRepTool1.PrintDialog();
            }
            else
                myRepTool1.ShowPreviewDialog();
            myRepTool1.Dispose();
        }

        /// <summary>
        /// Reformats the six amount boxes with thousands separators and two decimals. Any text that
        /// double.Parse rejects, including empty text, is replaced by 0 in that format.
        /// </summary>
        private void CheckAmount()
        {
            try
            {
                double val_mh = double.Parse(mh.Text);
                mh.Text = val_mh.ToString("#,#.00");
            }
            catch
            {
                mh.Text = Convert.ToDouble("0").ToString("#,#.00");
            }

            try
            {
                double val_mk = double.Parse(mk.Text);
                mk.Text = val_mk.ToString("#,#.00");
            }
            catch
            {
                mk.Text = Convert.ToDouble("0").ToString("#,#.00");
            }

            try
            {
                double val_mm = double.Parse(mm.Text);
                mm.Text = val_mm.ToString("#,#.00");
            }
            catch
            {
                mm.Text = Convert.ToDouble("0").ToString("#,#.00");
            }

            try
            {
                double val_mn = double.Parse(mn.Text);
                mn.Text = val_mn.ToString("#,#.00");
            }
            catch
            {
                mn.Text = Convert.ToDouble("0").ToString("#,#.00");
            }

            try
            {
                double val_mx = double.Parse(mx.Text);
                mx.Text = val_mx.ToString("#,#.00");
            }
            catch
            {
                mx.Text = Convert.ToDouble("0").ToString("#,#.00");
            }

            try
            {
                double val_my = double.Parse(my.Text);
                my.Text = val_my.ToString("#,#.00");
            }
            catch
            {
                my.Text = Convert.ToDouble("0").ToString("#,#.00");
            }
        }

        private void mytabcontrol_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ka.PaintTab(sender, e);
        }

        /// <summary>
        /// A date change reloads the period data before vt is called.
        /// </summary>
        private void sdtpTrans_ValueChanged(object sender, System.EventArgs e)
        {
            LoadPeriodData();
            vt();
        }

        private void LoadPeriodData()
        {
            DateTime lvStartTime = oq.Value;

            DateTime mdt1_StartDate;
            DateTime mdt1_EndDate;
            // Converting to the short date string and parsing it back drops the time of day. The
            // end date is then moved one day later so the query bounds reach past the whole last
            // chosen day.
            mdt1_StartDate = System.DateTime.Parse(lvStartTime.ToShortDateString());
            mdt1_EndDate = System.DateTime.Parse(op.Value.ToShortDateString());
            mdt1_EndDate = mdt1_EndDate.AddDays(1);

            jt.Parameters["@StartDate"].Value = mdt1_StartDate;
            jt.Parameters["@EndDate"].Value = mdt1_EndDate;

            js.Parameters["@StartDate"].Value = mdt1_StartDate;
            js.Parameters["@EndDate"].Value = mdt1_EndDate;

            // SalesR and SalesDetailR are cleared first, so a failed load leaves them empty and
            // does not keep rows from the previous period.
            try
            {
                if (me.SalesDetailR.Rows.Count > 0)
                    me.SalesDetailR.Clear();
            }
            catch
            {
            }
            try
            {
                if (me.SalesR.Rows.Count > 0)
                    me.SalesR.Clear();
            }
            catch
            {
            }

            // The shared connection is opened only if it is closed, and it is closed again after
            // all three readers have loaded.
            if (FrmMain.ConnectionDb.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();

            try
            {
                me.SalesR.Load(jt.ExecuteReader());
            }
            catch
            {
            }

            try
            {
                me.SalesDetailR.Load(js.ExecuteReader());
            }
            catch
            {
            }


            jv.Clear();
            ju.Parameters["@StartDate"].Value = mdt1_StartDate;
            ju.Parameters["@EndDate"].Value = mdt1_EndDate;
            try
            {
                jv.Load(ju.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();
        }

        /// <summary>
        /// vw runs only while kc is set. vt runs on every change.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (kc)
                vw();

            vt();
        }

        private void ReportDesign()
        {
            // Clearing vb makes the next preview rebuild jn, so layout changes saved in the
            // designer are picked up.
            vb = "";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DataSet dsReport = new DataSet();
            jn = new DevExpress.XtraReports.UI.XtraReport();
            ka.CreateReport(jn, int.Parse(ok.SelectedValue.ToString()));

            // Clone copies the schema of SalesDetail1 without its rows, so the designer gets the
            // field list without the data.
            DataTable dtDetail = me.SalesDetail1.Clone();
            dsReport.Tables.Add(dtDetail);
            jn.DataSource = dsReport;
            jn.DataMember = dtDetail.TableName;

            ReportDesigner frmDesigner = new ReportDesigner();
            frmDesigner.iID = int.Parse(ok.SelectedValue.ToString());
            frmDesigner.szRepType = km;
            frmDesigner.xrDesignPanel.OpenReport(jn);
            try
            {
                frmDesigner.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(frmDesigner.szNewName))
                    RefreshReportList(frmDesigner.szNewName);
                frmDesigner.Dispose();
            }
        }

        /// <summary>
        /// Works only while lr is on index 2 and ok has a selection. ok is bound to kp before ko is
        /// cleared and refilled, then bound back to ko and pointed at the entry whose text starts
        /// with szName.
        /// </summary>
        private void RefreshReportList(string szName)
        {
            if (lr.SelectedIndex != 2) return;
            if (ok.SelectedIndex == -1) return;

            ok.DataSource = kp;
            ko.Clear();
            ka.SetComboBoxRep(km, ko);
            ok.DataSource = ko;
            ok.SelectedIndex = ok.FindString(szName);
        }

        private void gridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;

            string lvRepType = "";

            // The category comes from the current binding position of jz, not from the row being
            // drawn. Only the qc cell of the focused row is coloured: 1 is light blue, 2 light
            // gray and 4 light green.
            try
            {
                lvRepType = (jz[BindingContext[jz].Position]["Category"].ToString().Trim());
            }
            catch
            {
            }

            int rowHandle = e.RowHandle;
            int FocusedRowHandle = view.FocusedRowHandle;

            if (e.Column.Name == qc.Name && rowHandle == FocusedRowHandle)
            {
                if (lvRepType == "1")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (lvRepType == "2")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if (lvRepType == "4")
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Keeps rc scrolled to the same top row as pz.
        /// </summary>
        private void gvGrid_TopRowIndexChanged(object sender, EventArgs e)

        {
            rc.TopRowIndex = pz.TopRowIndex;
        }

        /// <summary>
        /// Only recalculates through vt. Unlike checkBox1, it never calls vw.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            vt();
        }
    }

}
