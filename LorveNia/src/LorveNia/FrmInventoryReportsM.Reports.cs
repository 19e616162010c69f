/*
 * Drives the report screen of an inventory form: it fills typed data tables from SQL, binds them
 * to a grid, a pivot grid and a chart, and then prints, previews or exports what is shown. A
 * report switch or refresh reaches execGetData. LoadReport and LoadReportAlternate have the same
 * seven report cases but use different command texts. Both share the command afsw, whose two date
 * parameters are set first, and the connection FrmMain.ConnectionDb, which is opened if closed and
 * closed at the end. Toolbar, resize, window-message and chart-option handlers adjust how the
 * loaded result is laid out, printed or charted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace LorveNia
{
    public partial class FrmInventoryReportsM : MDIForm
    {
        /// <summary>
        /// Runs only on every second call. When aftb is true it is reset and the toolbar action
        /// runs; when it is false it is only set, so the next call runs the action. The back colour
        /// is restored from afta before dispatching. The action comes from FrmMain.pToolBar, not
        /// from sender, and any value other than Print, Preview or Excel does nothing.
        /// </summary>
        private void ToolBarClicked(object sender, EventArgs e)
        {
            if (aftb)
            {
                aftb = false;
                BackColor = afta;

                switch (FrmMain.pToolBar)
                {
                    case LorveNiaEnum.TableMovementText.Print:
                        PrintReport(true);
                        break;

                    case LorveNiaEnum.TableMovementText.Preview:
                        PrintReport(false);
                        break;

                    case LorveNiaEnum.TableMovementText.Excel:
                        // The Excel export always uses the grid afud, whatever tab is selected,
                        // and titles it with aftw's text.
                        FrmMain.ShowExcel(aftw.Text, afud, this);
                        break;
                }
            }
            else
            {
                aftb = true;
            }
        }

        /// <summary>
        /// Builds a fresh printing system and link on each call, with a 30-unit top margin and A4
        /// paper, and hooks PrintReportHeader so every document gets the report title. print = true
        /// sends the document straight to a printer; false opens the preview window.
        /// </summary>
        private void PrintReport(bool print)
        {
            DevExpress.XtraPrinting.PrintingSystem printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            DevExpress.XtraPrinting.PrintableComponentLink newLink = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem);
            newLink.Margins.Top = 30;
            newLink.CreateReportHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(PrintReportHeader);
            DevExpress.XtraPrinting.PrintableComponentLink link = newLink;

            // Tab 0 prints the grid. Any other tab prints the pivot grid if it has focus, and
            // otherwise the chart. Chart zoom mode is set just before linking so the chart is
            // scaled to the page.
            switch (afze.SelectedTabPageIndex)
            {
                case 0:
                    link.Component = afud;
                    break;

                default:
                    if (afzg.Focused)
                    {
                        link.Component = afzg;
                    }
                    else
                    {
                        afzm.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
                        link.Component = afzm;
                    }
                    
                    break;
            }

            link.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // CreateDocument must run after Component and PaperKind are set, because the page
            // layout is built from them at this point.
            link.CreateDocument();

            if (print)
            {
                // A new PrintDocument starts with the default printer's settings, so this prints
                // to the default printer without a dialog.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                link.Print(pd.PrinterSettings.PrinterName);
            }
            else link.ShowPreview();

        }

        /// <summary>
        /// Draws the report header band: aftw's text, centred, bold, 20 points, in the main form's
        /// font family. It fills a 50-unit-high strip spanning the printable page width, with no
        /// border.
        /// </summary>
        private void PrintReportHeader(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            string text = aftw.Text;
            e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
            e.Graph.Font = new Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);

            RectangleF r;
            r = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
            e.Graph.DrawString(text, Color.Black, r, DevExpress.XtraPrinting.BorderSide.None);
        }

        /// <summary>
        /// Does nothing unless the main form has flagged a font change. Each control in
        /// splitContainerControl3's first panel must carry a Tag string of semicolon-separated
        /// numbers. Field 0 is its design-time left and field 2 its design-time width, both
        /// measured against a design width of aftf. Example: Tag "100;x;200", aftf 800, client
        /// width 1200 gives Left 1200*100/800 = 150 and Width 300. Multiplication comes before the
        /// integer division, so the truncation loses less.
        /// </summary>
        private void ResizeControls(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                aftq.ControlsSizeGet(this, aftf, afte);

                foreach (Control i in splitContainerControl3.Panel1.Controls)
                {
                    char[] s = new char[1];
                    s[0] = ';';
                    // A control whose Tag is not a string, or has fewer than three fields or
                    // non-numeric fields, makes this loop throw.
                    string[] ss = ((string)i.Tag).Split(s);

                    i.Left = DisplayRectangle.Width * int.Parse((string)ss.GetValue(0)) / aftf;
                    i.Width = DisplayRectangle.Width * int.Parse((string)ss.GetValue(2)) / aftf;
                }

                // The splitter is placed just below afuc, so it must run after the controls above
                // have been repositioned.
                aftq.SetSplitterLocationS(afuc.Top + afuc.Height, aftv);

                aftw.Select(0, 0);
            }
        }

        /// <summary>
        /// Tracks the maximized state of the window in the shared FrmMain.pbIsMaximized flag by
        /// watching WM_SYSCOMMAND. The low four bits of WParam are masked off, as Windows requires,
        /// before comparing with the command codes. Every message, including these, is still passed
        /// on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0112)
            {
                // SC_RESTORE and SC_MAXIMIZE both clear the flag first. The second test then sets
                // it again only for SC_MAXIMIZE, so a restore leaves it false.
                if (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = false;
                }

                if (((int)m.WParam & 0xFFF0) == 0xF030)
                {
                    FrmMain.pbIsMaximized = true;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs only while aftc is true, so changes made to the selector during setup do not
        /// trigger a reload. The pivot grid is unbound first, so it does not render stale rows
        /// while the data is refetched.
        /// </summary>
        private void ReportTypeChanged(object sender, EventArgs e)
        {
            if (aftc)
            {
                PivotGridControl o;
                o = afzg;
                o.DataSource = null;

                // Only selector index 2 shows checkBox1, and it is re-checked each time that index
                // is chosen. The load methods read checkBox1 only in their case 2, where it picks
                // between two query variants.
                if (aftw.SelectedIndex == 2)
                {
                    checkBox1.Checked = true;
                    checkBox1.Visible = true;
                }
                else
                {
                    checkBox1.Visible = false;
                }

                execGetData();
            }
        }

        /// <summary>
        /// Writes the row count of the given view to the main form's status bar. The view's Count
        /// reflects any filter on it, not the raw table size, and the number is formatted with
        /// FrmMain.pszNumberF.
        /// </summary>
        private void ShowRecordCount(DataView view)
        {
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + view.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// Loads one of seven reports (0 to 6) into typed tables and binds the result. Any other
        /// index leaves the grid unbound, with no source and no view. Each case clears its tables,
        /// runs one or more queries through the shared command afsw, rebinds afud to that report's
        /// view and grid view, and updates the status count.
        /// </summary>
        private void LoadReport(int reportIndex)
        {
            Cursor.Current = Cursors.WaitCursor;

            DateTime d1, d2;
            // Converting to a short date string and parsing it back drops the time of day, so both
            // bounds start at midnight.
            d1 = DateTime.Parse(afub.Value.ToShortDateString());
            d2 = DateTime.Parse(afua.Value.ToShortDateString());
            // The end bound is moved to midnight of the next day so the range covers the whole
            // last selected day. An end value at 15:30 becomes 00:00 of the following day. This
            // only works if the queries compare with "less than" on this parameter.
            d2 = d2.AddDays(1);
            afsw.Parameters[bv.axad(17551)].Value = d1;
            afsw.Parameters[bv.axad(17541)].Value = d2;

            // The grid is detached before its tables are cleared and refilled, so it does not
            // react to each row change and shows nothing if a case fails.
            afud.DataSource = null;
            afud.MainView = null;

            // The shared connection is opened only if closed, and it is closed after the switch in
            // every case. Callers must not rely on it staying open.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            switch (reportIndex)
            {
                #region 庫存*

                case 0:
                    try
                    {
                        // Clear failures are swallowed. The detail table is cleared before its
                        // header table here and in cases 3 to 5, and the header table is loaded
                        // first; with a relation between them this order keeps child rows from
                        // pointing at missing parents.
                        aftt.InventoryLocationR.Clear();
                    }
                    catch { }
                    try
                    {
                        aftt.InventoryR.Clear();
                    }
                    catch { }
                    afsw.CommandText = bv.axad(920204);
                    try
                    {
                        // Each Load runs inside its own catch. A failed query leaves its
                        // table empty or partly filled, and the next query
                        // still runs.
                        aftt.InventoryR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(931720);
                    try
                    {
                        aftt.InventoryLocationR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afud.DataSource = afvd;
                    afud.MainView = afue;

                    ShowRecordCount(afvd);

                    break;

                #endregion

                #region 進貨*

                case 1:
                    // aftd records whether the pivot and chart show purchase data (true) or sales
                    // data (false, set in case 2).
                    aftd = true;
                    // The chart title comes from afwb's caption, and the three pivot fields afzj,
                    // afzk and afzl are all bound to the same source field but shown under
                    // different captions.
                    afsx.exg.Caption = afwb.Caption;
                    afzg.DataSource = null;
                    afzj.FieldName = bv.axad(98009);
                    afzj.Caption = bv.axad(931481);
                    afzk.FieldName = bv.axad(98009);
                    afzk.Caption = bv.axad(931479);
                    afzl.FieldName = bv.axad(98009);
                    afzl.Caption = bv.axad(931469);

                    try
                    {
                        afvq.PurchaseDetail.Clear();
                    }
                    catch { }

                    // The SQL is built by joining fixed fragments with FrmMain.pszFalse, the
                    // literal the database uses for false.
                    afsw.CommandText = bv.axad(931515) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(933421) + FrmMain.pszFalse + bv.axad(932193);

                    try
                    {
                        afvq.PurchaseDetail.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    // PurchaseDetail is not cleared before this second query, so its rows join
                    // those of the first query. Rows whose primary key matches an existing row are
                    // merged into it instead of being added.
                    afsw.CommandText = bv.axad(932154) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(927401) + FrmMain.pszFalse + bv.axad(926152);

                    
                    try
                    {
                        afvq.PurchaseDetail.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    // Purchase data is bound both to the grid and to the pivot grid. Refresh makes
                    // the pivot grid rebuild from the new source at once, before the status count
                    // is shown.
                    afud.DataSource = afvr;
                    afud.MainView = afvf;
                    afzg.DataSource = afvr;
                    afzg.Refresh();
                    ShowRecordCount(afvr);

                    break;

                #endregion

                #region 銷貨*
                
                case 2:
                    aftd = false;
                    afsx.exg.Caption = afwx.Caption;
                    afzg.DataSource = null;
                    afzj.FieldName = bv.axad(4334);
                    afzj.Caption = bv.axad(926191);
                    afzk.FieldName = bv.axad(4334);
                    afzk.Caption = bv.axad(926181);
                    afzl.FieldName = bv.axad(4334);
                    afzl.Caption = bv.axad(926099);

                    try
                    {
                        afvq.SalesDetail.Clear();
                    }
                    catch { }

                    // checkBox1 picks between two WHERE variants of the same sales query. Both
                    // append FrmMain.pszSalesAuthorityTax, so the result also depends on that
                    // main-form setting.
                    if (checkBox1.Checked)
                    {
                        afsw.CommandText = bv.axad(926089) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(929359) + FrmMain.pszSalesAuthorityTax + bv.axad(15939);
                    }
                    else
                    {
                        afsw.CommandText = bv.axad(926089) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(929313) + FrmMain.pszSalesAuthorityTax + bv.axad(15939);
                    }

                    try
                    {
                        afvq.SalesDetail.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    // Sales data replaces purchase data in both the grid and the pivot grid; the
                    // chart follows the pivot grid.
                    afud.DataSource = afvs;
                    afud.MainView = afvg;
                    afzg.DataSource = afvs;
                    afzg.Refresh();
                    ShowRecordCount(afvs);

                    break;

                #endregion

                #region 一聯式請購單*

                // Cases 3 and 4 fill the same requisition tables with different queries and bind
                // the same view afvh and grid view afug, so only the SQL differs between them.
                case 3:
                    
                    try
                    {
                        aftt.RequisitionDetailR.Clear();
                    }
                    catch { }
                    try
                    {
                        aftt.RequisitionR.Clear();
                    }
                    catch { }

                    // The header query needs pszFalse spliced in; the detail query is a fixed text
                    // using only the date parameters.
                    afsw.CommandText = bv.axad(929457) + FrmMain.pszFalse + bv.axad(927814);
                    try
                    {
                        aftt.RequisitionR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afsw.CommandText = bv.axad(927801);

                    try
                    {
                        aftt.RequisitionDetailR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afud.DataSource = afvh;
                    afud.MainView = afug;

                    ShowRecordCount(afvh);

                    break;

                #endregion

                #region 三聯式請購單*

                case 4:
                    try
                    {
                        aftt.RequisitionDetailR.Clear();
                    }
                    catch { }
                    try
                    {
                        aftt.RequisitionR.Clear();
                    }
                    catch { }

                    afsw.CommandText = bv.axad(928620) + FrmMain.pszFalse + bv.axad(928378);
                    try
                    {
                        aftt.RequisitionR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afsw.CommandText = bv.axad(928306);
                    try
                    {
                        aftt.RequisitionDetailR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afud.DataSource = afvh;
                    afud.MainView = afug;

                    ShowRecordCount(afvh);

                    break;

                #endregion

                #region 成品入庫單*

                case 5:
                    try
                    {
                        aftt.FGDetailR.Clear();
                    }
                    catch { }
                    try
                    {
                        aftt.FinishedGoods.Clear();
                    }
                    catch { }

                    // The source queries depend on whether the main form's title equals one fixed
                    // text. Both branches fill the same two tables and end in the same binding.
                    if (FrmMain.psTitle == bv.axad(501016))
                    {
                        afsw.CommandText = bv.axad(939257) + FrmMain.pszFalse + bv.axad(927814);
                        try
                        {
                            aftt.FinishedGoods.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                        afsw.CommandText = bv.axad(939879);

                        try
                        {
                            aftt.FGDetailR.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        afsw.CommandText = bv.axad(939943) + FrmMain.pszFalse + bv.axad(927814);
                        try
                        {
                            aftt.FinishedGoods.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                        afsw.CommandText = bv.axad(939727);
                        
                        try
                        {
                            aftt.FGDetailR.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }


                    afud.DataSource = afvm;
                    afud.MainView = afvi;

                    ShowRecordCount(afvm);

                    break;

                #endregion

                #region 進銷存明細表*

                // Five queries are appended into InventroyCard in turn, without clearing in
                // between. The result is the union of all their rows, merged on primary key where
                // one exists, so the order of these loads sets which values a merged row keeps.
                case 6:
                    try
                    {
                        afvq.InventroyCard.Clear();
                    }
                    catch {}

                    afsw.CommandText = bv.axad(938249);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afsw.CommandText = bv.axad(938525);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afsw.CommandText = bv.axad(941889);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afsw.CommandText = bv.axad(941889);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    afsw.CommandText = bv.axad(940234);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    // Binds the inventory card view afzy with its own grid view afzz. The pivot
                    // grid is not rebound here and keeps whatever source it had.
                    afud.DataSource = afzy;
                    afud.MainView = afzz;

                    ShowRecordCount(afzy);

                    break;

                #endregion

                // An unknown index loads nothing. The grid stays unbound, and the connection is
                // still opened and closed.
                default:
                    break;
            }

            // Close runs only after every case has finished, since each query reads through the
            // same open connection.
            FrmMain.ConnectionDb.Close();

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Same flow and bindings as LoadReport, case for case, but with another set of command
        /// texts. Date bounds, grid detaching, connection handling and per-query error handling
        /// behave identically, so a change to the shared flow has to be made in both methods.
        /// </summary>
        private void LoadReportAlternate(int reportIndex)
        {
            Cursor.Current = Cursors.WaitCursor;

            DateTime d1, d2;
            d1 = DateTime.Parse(afub.Value.ToShortDateString());
            d2 = DateTime.Parse(afua.Value.ToShortDateString());
            d2 = d2.AddDays(1);
            afsw.Parameters[bv.axad(17551)].Value = d1;
            afsw.Parameters[bv.axad(17541)].Value = d2;

            afud.DataSource = null;
            afud.MainView = null;

            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            switch (reportIndex)
            {
                #region 庫存
                case 0:
                    try
                    {
                        aftt.InventoryLocationR.Clear();
                    }
                    catch
                    { }
                    try
                    {
                        aftt.InventoryR.Clear();
                    }
                    catch
                    { }
                    afsw.CommandText = bv.axad(935229);
                    try
                    {
                        aftt.InventoryR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(931720);
                    try
                    {
                        aftt.InventoryLocationR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afud.DataSource = afvd;
                    afud.MainView = afue;
                    ShowRecordCount(afvd);
                    break;
                #endregion
                #region 進貨
                case 1:
                    aftd = true;
                    afsx.exg.Caption = afwb.Caption;
                    afzg.DataSource = null;
                    afzj.FieldName = bv.axad(98009);
                    afzj.Caption = bv.axad(931481);
                    afzk.FieldName = bv.axad(98009);
                    afzk.Caption = bv.axad(931479);
                    afzl.FieldName = bv.axad(98009);
                    afzl.Caption = bv.axad(931469);
                    try
                    {
                        afvq.PurchaseDetail.Clear();
                    }
                    catch
                    { }
                    afsw.CommandText = bv.axad(935449) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(937939) + FrmMain.pszFalse + bv.axad(932193);
                    try
                    {
                        afvq.PurchaseDetail.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(937575) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(948187) + FrmMain.pszFalse + bv.axad(926152);
                    try
                    {
                        afvq.PurchaseDetail.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afud.DataSource = afvr;
                    afud.MainView = afvf;
                    afzg.DataSource = afvr;
                    afzg.Refresh();
                    ShowRecordCount(afvr);
                    break;
                #endregion
                #region 銷貨
                case 2:
                    aftd = false;
                    afsx.exg.Caption = afwx.Caption;
                    afzg.DataSource = null;
                    afzj.FieldName = bv.axad(4334);
                    afzj.Caption = bv.axad(926191);
                    afzk.FieldName = bv.axad(4334);
                    afzk.Caption = bv.axad(926181);
                    afzl.FieldName = bv.axad(4334);
                    afzl.Caption = bv.axad(926099);
                    try
                    {
                        afvq.SalesDetail.Clear();
                    }
                    catch
                    { }
                    // In this variant the two sales queries do not append
                    // FrmMain.pszSalesAuthorityTax. checkBox1 alone picks the trailing fragment.
                    if (checkBox1.Checked)
                    {
                        afsw.CommandText = bv.axad(947786) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(949336);
                    }
                    else
                    {
                        afsw.CommandText = bv.axad(947786) + FrmMain.pszFalse + bv.axad(2018) + FrmMain.pszFalse + bv.axad(749750);
                    }
                    try
                    {
                        afvq.SalesDetail.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afud.DataSource = afvs;
                    afud.MainView = afvg;
                    afzg.DataSource = afvs;
                    afzg.Refresh();
                    ShowRecordCount(afvs);
                    break;
                #endregion
                #region 一聯式請購單
                case 3:
                    try
                    {
                        aftt.RequisitionDetailR.Clear();
                    }
                    catch
                    { }
                    try
                    {
                        aftt.RequisitionR.Clear();
                    }
                    catch
                    { }
                    afsw.CommandText = bv.axad(949293) + FrmMain.pszFalse + bv.axad(950220);
                    try
                    {
                        aftt.RequisitionR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(950167);
                    try
                    {
                        aftt.RequisitionDetailR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afud.DataSource = afvh;
                    afud.MainView = afug;
                    ShowRecordCount(afvh);
                    break;
                #endregion
                #region 三聯式請購單
                case 4:
                    try
                    {
                        aftt.RequisitionDetailR.Clear();
                    }
                    catch
                    { }
                    try
                    {
                        aftt.RequisitionR.Clear();
                    }
                    catch
                    { }
                    afsw.CommandText = bv.axad(928620) + FrmMain.pszFalse + bv.axad(949962);
                    try
                    {
                        aftt.RequisitionR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(949906);
                    try
                    {
                        aftt.RequisitionDetailR.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afud.DataSource = afvh;
                    afud.MainView = afug;
                    ShowRecordCount(afvh);
                    break;
                #endregion
                #region 成品入庫單
                case 5:
                    try
                    {
                        aftt.FGDetailR.Clear();
                    }
                    catch
                    { }
                    try
                    {
                        aftt.FinishedGoods.Clear();
                    }
                    catch
                    { }
                    // The same title test as in LoadReport chooses between two query sets. The
                    // header queries are shared with LoadReport; the closing and detail fragments
                    // differ.
                    if (FrmMain.psTitle == bv.axad(501016))
                    {
                        afsw.CommandText = bv.axad(939257) + FrmMain.pszFalse + bv.axad(950220);
                        try
                        {
                            aftt.FinishedGoods.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        afsw.CommandText = bv.axad(948393);
                        try
                        {
                            aftt.FGDetailR.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        afsw.CommandText = bv.axad(939943) + FrmMain.pszFalse + bv.axad(950220);
                        try
                        {
                            aftt.FinishedGoods.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        afsw.CommandText = bv.axad(949241);
                        try
                        {
                            aftt.FGDetailR.Load(afsw.ExecuteReader());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    afud.DataSource = afvm;
                    afud.MainView = afvi;
                    ShowRecordCount(afvm);
                    break;
                #endregion
                #region 進銷存明細表
                // Like LoadReport's case 6, five queries accumulate into InventroyCard, and the
                // grid is bound to afzy and afzz afterwards.
                case 6:
                    try
                    {
                        afvq.InventroyCard.Clear();
                    }
                    catch
                    { }
                    afsw.CommandText = bv.axad(948747);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(943983);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(942499);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(942499);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afsw.CommandText = bv.axad(945412);
                    try
                    {
                        afvq.InventroyCard.Load(afsw.ExecuteReader());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    afud.DataSource = afzy;
                    afud.MainView = afzz;
                    ShowRecordCount(afzy);
                    break;
                #endregion
                default:
                    break;
            }
            FrmMain.ConnectionDb.Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Appends (key, label) MiscTable pairs for one data type to list, taken from the rows of
        /// afve. The caller owns the list, and the method only adds to it, never clears it. The row
        /// filter is set on afve itself, since view and dv are the same object, so it still applies
        /// to afve after this method returns.
        /// </summary>
        private void FillColumnList(string dataType, ArrayList list)
        {
            System.Data.DataView view = afve;
            DataView dv = view;
            dv.RowFilter = bv.axad(105567) + dataType + bv.axad(5791);

            // For three particular data types, an entry with an empty key and a localized label is
            // added first, ahead of all table rows.
            if (dataType == bv.axad(105545) || dataType == bv.axad(492795) || dataType == bv.axad(29784))
            {
                list.Add(new MiscTable(string.Empty, FrmMain.GetWord(bv.axad(34905))));
            }
            // The count comes from the form's currency manager for afve, so it matches the number
            // of rows left after the new filter.
            int count = BindingContext[afve].Count;

            int n = 0;
            while (n < count)
            {
                try
                {
                    // The label column depends on the current UI language; the key column is the
                    // same in both branches.
                    if (FrmMain.psLanguage == bv.axad(4583))
                    {
                        list.Add(new MiscTable((string)afve[n][bv.axad(4916)], (string)afve[n][bv.axad(4525)]));
                    }
                    else
                    {
                        list.Add(new MiscTable((string)afve[n][bv.axad(4916)], (string)afve[n][bv.axad(18204)]));
                    }
                }
                catch { }
                n = n + 1;
            }
        }

        /// <summary>
        /// Reloads the current report with its current settings through the same path as a report
        /// switch.
        /// </summary>
        private void RefreshClicked(object sender, EventArgs e)
        {
            execGetData();
        }

        /// <summary>
        /// Switches every series built from the chart's series template to the view type picked in
        /// afzs. The picked item must be a ViewType value, or the cast throws.
        /// </summary>
        private void ChartTypeChanged(object sender, EventArgs e)
        {

            DevExpress.XtraCharts.SeriesBase series = afzm.SeriesTemplate;
            series.ChangeView((DevExpress.XtraCharts.ViewType)afzs.SelectedItem);

            // The diagram check must come after ChangeView, because changing the view type can
            // replace the chart's diagram. Only 3D diagrams get mouse rotation, zooming and
            // scrolling; 2D views skip this.
            DevExpress.XtraCharts.Diagram3D d3 = afzm.Diagram as DevExpress.XtraCharts.Diagram3D;
            if (d3 != null)
            {
                DevExpress.XtraCharts.Diagram3D m = (DevExpress.XtraCharts.Diagram3D)afzm.Diagram;
                m.RuntimeRotation = true;
                m.RuntimeZooming = true;
                m.RuntimeScrolling = true;
            }
        }

        /// <summary>
        /// Ties the pivot grid's chart feed to afzr. Checked means chart series come from pivot
        /// columns and include column grand totals but not row grand totals. Unchecked reverses all
        /// three settings, so the chart never gets both kinds of grand total at once.
        /// </summary>
        private void ChartDataByColumnsChanged(object sender, EventArgs e)
        {
            PivotGridOptionsChartDataSource oc = afzg.OptionsChartDataSource;

            oc.ProvideDataByColumns = afzr.Checked;

            afzg.OptionsChartDataSource.ProvideColumnGrandTotals = afzr.Checked;

            afzg.OptionsChartDataSource.ProvideRowGrandTotals = !afzr.Checked;
        }


    }
}
