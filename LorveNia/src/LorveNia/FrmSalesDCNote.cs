/*
 * Prepares a sales document form when it loads. The load handler applies the main window's colours
 * and grid fonts, fills combo boxes and keeps separate copies of their lists, and binds lookup
 * controls to those lists. It then opens FrmMain.ConnectionStd once to read an account list, a tax
 * table and inventory, closes it, and restores layout and toolbar state, raising
 * FrmSplash.piProgress between stages. InitCommands runs inside that handler and points every
 * command at the same connection with positional ODBC parameters. LoadLabel sets captions from
 * FrmMain.GetWord, and Activated replays a deferred resize.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using LorveNia;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace LorveNia
{
    public partial class FrmSalesDCNote : MDIForm
    {
        #region Process
        /// <summary>
        /// Each stage below depends on the ones before it. Lists are filled before they are cloned
        /// and bound, and InitCommands runs before the connection is opened. zlt is refreshed after
        /// each progress step and is disposed near the end, so it must not be refreshed after that.
        /// </summary>
        private void FrmSalesDCNote_Load(object sender, EventArgs e)
        {
            // Four controls take FrmMain's button back and fore colours, and the three group
            // panels take its main back colour, so the form follows the main window's palette.
            ztt.BackColor = FrmMain.pcButtonColor;
            zts.BackColor = FrmMain.pcButtonColor;
            ztr.BackColor = FrmMain.pcButtonColor;
            ztq.BackColor = FrmMain.pcButtonColor;
            ztt.ForeColor = FrmMain.pcForeColor;
            zts.ForeColor = FrmMain.pcForeColor;
            ztr.ForeColor = FrmMain.pcForeColor;
            ztq.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            zqb.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;

            FrmMain.SetGridViewFont(ztw);
            FrmMain.SetGridViewFont(zvb);
            FrmMain.SetGridViewFont(zsx);
            FrmMain.SetGridViewFont(zsw);

            // zrr becomes editable only when FrmMain.pbIsCurrency is set. Otherwise it keeps
            // whatever ReadOnly state it already had.
            if (FrmMain.pbIsCurrency) { zrr.ReadOnly = false; }

            // Every item in zrv is the same translated prefix joined to one of five texts. Index 0
            // is selected so the combo never starts with no selection.
            string sPrefix = FrmMain.GetWord(bv.axad(30139));
            zrv.Items.Add(sPrefix + bv.axad(30141));
            zrv.Items.Add(sPrefix + bv.axad(30128));
            zrv.Items.Add(sPrefix + bv.axad(30135));
            zrv.Items.Add(sPrefix + bv.axad(30122));
            zrv.Items.Add(sPrefix + bv.axad(30121));
            zrv.SelectedIndex = 0;

            // zon is filled for report selection and zoo keeps a copy made before zon is bound.
            // ArrayList.Clone is shallow, so the two lists share their items but adding or
            // removing in one does not change the other. The same text is stored in zok.
            zlu = new XtraReport();
            zmw.SetComboBoxRep(bv.axad(318911), zon);
            zok = bv.axad(318911);
            zoo = (ArrayList)zon.Clone();
            zst.DataSource = zon;
            // The guard is needed because setting SelectedIndex to 0 on an empty combo throws
            // ArgumentOutOfRangeException.
            if (zst.Items.Count > 0) { zst.SelectedIndex = 0; }

            // zlv is reused below for three different queries by changing CommandText each time.
            zlv.Connection = FrmMain.ConnectionStd;
            zlw.Connection = FrmMain.ConnectionStd;

            FrmMain.SetComboBoxData(bv.axad(17597), zpd);
            // The source that fills zou depends on FrmMain.pbIsJob. zov is a shallow copy, and zvs
            // is bound to it later.
            if (FrmMain.pbIsJob) { zmw.SetComboBoxData(bv.axad(30124), zou); }
            else { zmw.SetComboBoxData(bv.axad(30115), zou); }
            zov = (ArrayList)zou.Clone();

            // Five date pickers start at FrmMain.pdDate. zsm starts 30 days earlier, so if pdDate
            // is the 31st of a month, zsm shows the 1st of that month.
            zrm.Value = FrmMain.pdDate;
            zsk.Value = FrmMain.pdDate;
            zsq.Value = FrmMain.pdDate;
            zsa.Value = FrmMain.pdDate;
            zsm.Value = FrmMain.pdDate.AddDays(-30);
            zsl.Value = FrmMain.pdDate;

            FrmSplash.piProgress = 30;
            zlt.Refresh();

            zmw.SetComboBoxData(bv.axad(29780), zop);
            FrmMain.SetComboBoxData(bv.axad(30117), zoy);
            FrmMain.SetComboBoxData(bv.axad(18272), zoq);
            FrmMain.SetComboBoxData(bv.axad(4617), zoz);
            FrmMain.SetComboBoxData(bv.axad(4617), zpa);
            FrmMain.SetComboBoxData(bv.axad(4617), zpc);
            FrmMain.SetComboBoxData(bv.axad(29791), zow);
            FrmMain.SetComboBoxData(bv.axad(29784), zpe);

            // zot is a copy of FrmMain.parlAllocation, so binding zvw to it cannot change the
            // membership of the shared list. zor and zos are separate copies of zoq, and zpf is a
            // copy of zpe.
            zot = (ArrayList)FrmMain.parlAllocation.Clone();
            zvw.DataSource = zot;
            zor = (ArrayList)zoq.Clone();
            zos = (ArrayList)zoq.Clone();
            zpf = (ArrayList)zpe.Clone();

            zqj.DataSource = zou;
            zqu.DataSource = zoy;
            zqk.DataSource = zop;
            zrq.DataSource = zpe;
            // zuq and zvj are bound to the same zos instance, not to two copies.
            zuq.DataSource = zos;
            zvj.DataSource = zos;
            zvs.DataSource = zov;
            zvu.DataSource = zpd;

            // InitCommands only assigns connections, texts and parameters, so it can run while the
            // connection is still closed.
            InitCommands();

            FrmSplash.piProgress = 40;
            zlt.Refresh();

            // The connection is opened only if it is closed, but it is closed unconditionally
            // after the inventory load.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }

            FrmSplash.piProgress = 60;
            zlt.Refresh();

            // One of two query texts is chosen by comparing FrmMain.psLanguage with a fixed text.
            // Both variants place FrmMain.pszFalse between the same kinds of parts.
            if (FrmMain.psLanguage == bv.axad(4583))
            {
                zlv.CommandText = bv.axad(96515) + FrmMain.pszFalse + bv.axad(29698);
            }
            else
            {
                zlv.CommandText = bv.axad(96762) + FrmMain.pszFalse + bv.axad(29698);
            }
            zmp = zlv.ExecuteReader();
            // Each row becomes an AccTable built from the trimmed first two columns. A row whose
            // conversion throws is skipped and reading continues, so a bad row drops only that
            // row.
            while (zmp.Read())
            {
                try
                {
                    zox.Add(new AccTable(zmp[0].ToString().Trim(), zmp[1].ToString().Trim()));
                }
                catch { }
            }
            // The reader is closed before zlv is given a new CommandText and executed again.
            zmp.Close();

            FrmSplash.piProgress = 70;
            zlt.Refresh();

            // zod, zoe and zof come from FrmMain.GetControl, and zog, zoh and zoi are reset to
            // empty strings every time the form loads.
            zod = FrmMain.GetControl(bv.axad(30118));
            zoe = FrmMain.GetControl(bv.axad(34876));
            zof = FrmMain.GetControl(bv.axad(34867));
            zog = "";
            zoh = "";
            zoi = "";

            FrmSplash.piProgress = 75;
            zlt.Refresh();

            // zrs and zqv are bound only here, after zow and zox have been filled.
            // DisableAccountUpdate may disable both of them later in this handler.
            zrs.DataSource = zow;
            zqv.DataSource = zox;

            zlv.CommandText = bv.axad(576606);
            // If the tax query or DataTable.Load throws, the exception is swallowed and loading
            // continues with whatever rows zps.TaxTable already had.
            try { zps.TaxTable.Load(zlv.ExecuteReader()); }
            catch { }

            FrmSplash.piProgress = 80;
            zlt.Refresh();

            // The inventory query uses the same pattern as the tax query: a fixed text with
            // FrmMain.pszFalse in the middle, and a failure that is swallowed.
            zlv.CommandText = bv.axad(723575) + FrmMain.pszFalse + bv.axad(96511);
            try { zpy.Inventory.Load(zlv.ExecuteReader()); }
            catch { }

            // The connection is closed before zmw.GetCustomerTable fills zps.Buyer.
            FrmMain.ConnectionStd.Close();
            zmw.GetCustomerTable(zps.Buyer);
            zlt.Refresh();

            Cursor.Current = Cursors.Default;
            zpk.BringToFront();
            // The totals are cleared and zzu(false) runs before the last report is selected, so
            // the form starts with empty totals.
            RunClearTotals();
            zzu(false);
            RunSelectLastReport();

            FrmSplash.piProgress = 100;
            zlt.Refresh();

            // zms and zmt record the form and checkBox1 back colours as they are at this point.
            zms = this.BackColor;
            zmt = checkBox1.BackColor;
            // The toolbar starts in the EnableAllExceptSaveEditRestoreWithPrint mode, and zmr
            // keeps that mode.
            zmr = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            RunFunUpdateRefreshToolbarText(zmr);
            // zlt is disposed here, and zne is set only after the toolbar and colour state exist.
            zlt.Dispose();
            zne = true;

            // Selecting index 1 and then 0 makes index 0 raise a change even when it was already
            // selected; the same is done for the tab pages. zph needs at least two items and ztu
            // at least two pages, or these lines throw.
            zph.SelectedIndex = 1;
            zph.SelectedIndex = 0;
            ztu.SelectedTabPageIndex = 1;
            ztu.SelectedTabPageIndex = 0;

            // The handler is attached only now, so size changes made earlier in Load do not reach
            // it. When FrmMain.pbIsMaximized is set, it is called once by hand after the form
            // state and grid layout are restored.
            this.SizeChanged += new EventHandler(Form_SizeChanged);
            zmw.GetFormState(this);
            RunSaveRestoreGridLayout(false);
            if (FrmMain.pbIsMaximized) { Form_SizeChanged(this, new EventArgs()); }

            // The DesignerLoaded handler is attached to the zlu report created near the start of
            // Load.
            zlu.DesignerLoaded += new DesignerLoadedEventHandler(ReportDesigner_Loaded);

            // The account controls are disabled when FrmMain.pbIsUpdateAC is false. znm is cleared
            // as the last step of Load.
            if (!FrmMain.pbIsUpdateAC) { DisableAccountUpdate(); }
            znm = false;
        }

        /// <summary>
        /// Disables zrs and zqv, which Load binds to zow and zox, and hides zvt. Nothing in this
        /// method enables them again.
        /// </summary>
        private void DisableAccountUpdate()
        {
            zrs.Enabled = false;
            zqv.Enabled = false;

            zvt.Visible = false;
        }

        /// <summary>
        /// Sets control texts, tooltips and grid captions from FrmMain.GetWord. Several captions
        /// are copied from texts assigned earlier in the method, so the copying lines must stay
        /// after those assignments. Moving them up would copy the previous text.
        /// </summary>
        public void LoadLabel()
        {
            zpn.Text = FrmMain.GetWord(bv.axad(96392));
            zpo.Text = FrmMain.GetWord(bv.axad(96386));
            zsd.Text = FrmMain.GetWord(bv.axad(96388));

            zpp.Text = FrmMain.GetWord(bv.axad(32647));
            zpq.Text = FrmMain.GetWord(bv.axad(96432));
            zrw.Text = FrmMain.GetWord(bv.axad(35135));

            ztt.Text = FrmMain.GetWord(bv.axad(96426));
            zts.Text = FrmMain.GetWord(bv.axad(32687));
            ztr.Text = FrmMain.GetWord(bv.axad(96428));
            ztq.Text = FrmMain.GetWord(bv.axad(96422));

            zqx.Text = FrmMain.GetWord(bv.axad(32349));
            zqy.Text = FrmMain.GetWord(bv.axad(32343));
            zqz.Text = FrmMain.GetWord(bv.axad(32329));
            zra.Text = FrmMain.GetWord(bv.axad(32323));
            zrb.Text = FrmMain.GetWord(bv.axad(32325));
            zrc.Text = FrmMain.GetWord(bv.axad(32383));
            zrd.Text = FrmMain.GetWord(bv.axad(32369));
            zre.Text = FrmMain.GetWord(bv.axad(32363));
            zrf.Text = FrmMain.GetWord(bv.axad(32365));
            zrg.Text = FrmMain.GetWord(bv.axad(32359));
            zrh.Text = FrmMain.GetWord(bv.axad(32673));
            zri.Text = FrmMain.GetWord(bv.axad(48694));
            zrj.Text = FrmMain.GetWord(bv.axad(97106));
            zrk.Text = FrmMain.GetWord(bv.axad(32276));
            zrl.Text = FrmMain.GetWord(bv.axad(32270));
            zrp.Text = FrmMain.GetWord(bv.axad(97102));
            zru.Text = FrmMain.GetWord(bv.axad(32314));
            textBoxRo3.Text = FrmMain.GetWord(bv.axad(4762));
            zsg.Text = FrmMain.GetWord(bv.axad(4764));

            zsj.Text = FrmMain.GetWord(bv.axad(48700));
            zsr.Text = FrmMain.GetWord(bv.axad(97088));
            lblTranDate.Text = FrmMain.GetWord(bv.axad(48698));
            zvv.Text = FrmMain.GetWord(bv.axad(32316));
            zpi.Text = FrmMain.GetWord(bv.axad(32290));
            zpj.Text = FrmMain.GetWord(bv.axad(32292));
            zse.Text = FrmMain.GetWord(bv.axad(32464));
            zvy.Text = FrmMain.GetWord(bv.axad(48842));
            zvz.Text = FrmMain.GetWord(bv.axad(48844));

            groupBox2.Text = FrmMain.GetWord(bv.axad(32454));
            zqb.Text = FrmMain.GetWord(bv.axad(97146));
            groupBox4.Text = FrmMain.GetWord(bv.axad(32498));
            checkBox1.Text = FrmMain.GetWord(bv.axad(32310));
            zqa.Text = FrmMain.GetWord(bv.axad(32296));

            zmq.SetToolTip(checkBox1, FrmMain.GetWord(bv.axad(48884)));
            zmq.SetToolTip(zqa, FrmMain.GetWord(bv.axad(48878)));
            zmq.SetToolTip(zqb, FrmMain.GetWord(bv.axad(32494)));
            zmq.SetToolTip(zrz, FrmMain.GetWord(bv.axad(97128)));
            zmq.SetToolTip(zss, FrmMain.GetWord(bv.axad(839483)));

            // These column captions reuse the label and button texts set above, so each column
            // matches its control.
            zsy.Caption = zpn.Text;
            zsz.Caption = zpo.Text;
            zta.Caption = zsd.Text;
            ztb.Caption = zpp.Text;
            ztc.Caption = FrmMain.GetWord(bv.axad(723595));
            ztd.Caption = ztt.Text;
            zte.Caption = zts.Text;
            ztf.Caption = zrw.Text;
            ztg.Caption = FrmMain.GetWord(bv.axad(32410));
            zth.Caption = FrmMain.GetWord(bv.axad(31181));
            zti.Caption = FrmMain.GetWord(bv.axad(31076));
            ztj.Caption = FrmMain.GetWord(bv.axad(31006));
            ztk.Caption = FrmMain.GetWord(bv.axad(97122));
            ztl.Caption = FrmMain.GetWord(bv.axad(30992));


            // zuq gets the two captions first, and zvj, zvu and zvs copy them. Each of these
            // controls needs at least two columns.
            zuq.Columns[0].Caption = FrmMain.GetWord(bv.axad(30986));
            zuq.Columns[1].Caption = FrmMain.GetWord(bv.axad(30988));
            zvj.Columns[0].Caption = zuq.Columns[0].Caption;
            zvj.Columns[1].Caption = zuq.Columns[1].Caption;
            zvu.Columns[0].Caption = zuq.Columns[0].Caption;
            zvu.Columns[1].Caption = zuq.Columns[1].Caption;
            zvs.Columns[0].Caption = zuq.Columns[0].Caption;
            zvs.Columns[1].Caption = zuq.Columns[1].Caption;

            // If GetWord returns null or empty, the raw text from the same lookup class is used,
            // so the tab page never shows a blank title.
            string Caption = FrmMain.GetWord(bv.axad(30982));
            if (string.IsNullOrEmpty(Caption)) { Caption = bv.axad(31032); }
            xtraTabPage1.Text = Caption;

            Caption = FrmMain.GetWord(bv.axad(31019));
            if (string.IsNullOrEmpty(Caption)) { Caption = bv.axad(31021); }
            zuz.Text = Caption;

            ztx.Caption = FrmMain.GetWord(bv.axad(32410));
            ztz.Caption = FrmMain.GetWord(bv.axad(31181));
            zub.Caption = FrmMain.GetWord(bv.axad(31076));
            zuf.Caption = FrmMain.GetWord(bv.axad(31006));
            zuh.Caption = FrmMain.GetWord(bv.axad(97122));
            zuj.Caption = FrmMain.GetWord(bv.axad(30992));
            zud.Caption = FrmMain.GetWord(bv.axad(31175));
            zuk.Caption = FrmMain.GetWord(bv.axad(32383));
            zum.Caption = FrmMain.GetWord(bv.axad(31225));
            zuo.Caption = FrmMain.GetWord(bv.axad(32422));
            zup.Caption = FrmMain.GetWord(bv.axad(31098));
            zur.Caption = FrmMain.GetWord(bv.axad(32369));
            zut.Caption = FrmMain.GetWord(bv.axad(31219));
            zuw.Caption = FrmMain.GetWord(bv.axad(31215));


            // These captions repeat ones set just above, so the matching columns in the two grids
            // read the same.
            zvc.Caption = ztx.Caption;
            zvd.Caption = zuk.Caption;
            zvf.Caption = zum.Caption;
            zvh.Caption = zuo.Caption;
            zvi.Caption = zup.Caption;
            zvk.Caption = zur.Caption;
            zvm.Caption = zut.Caption;
            zvq.Caption = zuw.Caption;

            zvr.Caption = FrmMain.GetWord(bv.axad(32365));
            zvo.Caption = FrmMain.GetWord(bv.axad(32386));
            zvp.Caption = FrmMain.GetWord(bv.axad(32388));

            zvt.Caption = FrmMain.GetWord(bv.axad(31201));

            // When FrmMain.pbFontChange is set, control sizes are saved through zmw using zno and
            // znn after all texts are in place.
            if (FrmMain.pbFontChange) { zmw.ControlsSizeSave(this, zno, znn); }
        }
        #endregion

        #region Event
        /// <summary>
        /// Runs TabControl_Click on every activation. zwf marks a pending resize, which runs only
        /// when the main form is not maximized. The flag is cleared before Form_SizeChanged runs,
        /// so the resize happens once. zph is made visible if it is hidden.
        /// </summary>
        private void FrmSalesDCNote_Activated(object sender, EventArgs e)
        {
            TabControl_Click(sender, e);
            if (zwf)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    zwf = false;
                    Form_SizeChanged(sender, e);
                }
            }
            if (!zph.Visible) { zph.Visible = true; }
        }
        #endregion

        #region Function
        /// <summary>
        /// Attaches all eighteen commands, zlx to zmo, to FrmMain.ConnectionStd. Only some receive
        /// text here: zmf and zmh through zmw.SetInsertCommand, and zmj, zmk, zlx, zma, zml, zmm,
        /// zmn and zmo directly. zmg receives parameters only.
        /// </summary>
        private void InitCommands()
        {
            zlx.Connection = FrmMain.ConnectionStd;
            zly.Connection = FrmMain.ConnectionStd;
            zlz.Connection = FrmMain.ConnectionStd;
            zma.Connection = FrmMain.ConnectionStd;
            zmb.Connection = FrmMain.ConnectionStd;
            zmc.Connection = FrmMain.ConnectionStd;
            zmd.Connection = FrmMain.ConnectionStd;
            zme.Connection = FrmMain.ConnectionStd;
            zmf.Connection = FrmMain.ConnectionStd;
            zmg.Connection = FrmMain.ConnectionStd;
            zmh.Connection = FrmMain.ConnectionStd;
            zmi.Connection = FrmMain.ConnectionStd;
            zmj.Connection = FrmMain.ConnectionStd;
            zmk.Connection = FrmMain.ConnectionStd;
            zml.Connection = FrmMain.ConnectionStd;
            zmm.Connection = FrmMain.ConnectionStd;
            zmn.Connection = FrmMain.ConnectionStd;
            zmo.Connection = FrmMain.ConnectionStd;

            zmw.SetInsertCommand(bv.axad(42904), zmf);
            zmw.SetInsertCommand(bv.axad(97040), zmh);

            // When FrmMain.piDatabase is 1, zmn and zmo get different texts. The two zmo variants
            // share their first four parts and differ only in the last part.
            if (FrmMain.piDatabase == 1)
            {
                zmn.CommandText = bv.axad(839485);
                zmo.CommandText = bv.axad(42660) + FrmMain.pszFalse + bv.axad(41241) + FrmMain.pszFalse + bv.axad(41265);
            }
            else
            {
                zmn.CommandText = bv.axad(839581);
                zmo.CommandText = bv.axad(42660) + FrmMain.pszFalse + bv.axad(41241) + FrmMain.pszFalse + bv.axad(41010);
            }

            // Both date parameters are computed once here, as 365 days before FrmMain.pdDate.
            zmn.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            zmo.Parameters.Add(bv.axad(41169), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);

            // zmj's NVarChar parameter is added without a size, while zmk's is limited to 15.
            zmj.CommandText = bv.axad(839287);
            zmj.Parameters.Add(bv.axad(53548), OdbcType.NVarChar);

            zmk.CommandText = bv.axad(838079);
            zmk.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);

            // ODBC text commands bind parameters by position, so the order of these Add calls must
            // match the order of placeholders in zlx's text. The names do not map values.
            // Inserting or reordering a line here shifts every later value.
            zlx.CommandText = bv.axad(838193);
            zlx.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            zlx.Parameters.Add(bv.axad(18336), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(33032), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            zlx.Parameters.Add(bv.axad(16512), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(16555), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            zlx.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            zlx.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            zlx.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            // DateTime parameters are added with size 0, and the NVarChar sizes such as 10, 200
            // and 40 cap the length of each text value.
            zlx.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            zlx.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            zlx.Parameters.Add(bv.axad(33428), OdbcType.NVarChar, 30);
            zlx.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            zlx.Parameters.Add(bv.axad(16602), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(16636), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(18874), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(17071), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(18322), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(53563), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            zlx.Parameters.Add(bv.axad(17250), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(17172), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(53548), OdbcType.NVarChar, 25);
            zlx.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            zlx.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            zlx.Parameters.Add(bv.axad(18361), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(19774), OdbcType.Double);
            zlx.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            zlx.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            zlx.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            zlx.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // zma follows the same positional rule over a much longer list. Several keys and sizes
            // repeat those of zlx, such as the first NVarChar(10), but their positions differ
            // between the two commands.
            zma.CommandText = bv.axad(849009);
            zma.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            zma.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            zma.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            zma.Parameters.Add(bv.axad(20400), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(16512), OdbcType.Double);
            zma.Parameters.Add(bv.axad(16555), OdbcType.Double);
            zma.Parameters.Add(bv.axad(20099), OdbcType.Int);
            zma.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(20122), OdbcType.Int);
            zma.Parameters.Add(bv.axad(16780), OdbcType.Bit);
            zma.Parameters.Add(bv.axad(57328), OdbcType.Double);
            zma.Parameters.Add(bv.axad(20221), OdbcType.Double);
            zma.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            zma.Parameters.Add(bv.axad(18120), OdbcType.Double);
            zma.Parameters.Add(bv.axad(4345), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(4334), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(33350), OdbcType.Double);
            zma.Parameters.Add(bv.axad(57324), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(20014), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(20189), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(57317), OdbcType.Double);
            // This parameter accepts text of up to 5000 characters, the largest size among these
            // parameters.
            zma.Parameters.Add(bv.axad(19669), OdbcType.NVarChar, 5000);
            zma.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(33326), OdbcType.Double);
            zma.Parameters.Add(bv.axad(18874), OdbcType.Double);
            zma.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            zma.Parameters.Add(bv.axad(19586), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(20449), OdbcType.NVarChar, 100);
            zma.Parameters.Add(bv.axad(20466), OdbcType.NVarChar, 100);
            zma.Parameters.Add(bv.axad(20431), OdbcType.NVarChar, 50);
            zma.Parameters.Add(bv.axad(20351), OdbcType.Double);
            zma.Parameters.Add(bv.axad(20372), OdbcType.NVarChar, 100);
            zma.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(20225), OdbcType.NVarChar, 50);
            zma.Parameters.Add(bv.axad(35895), OdbcType.NVarChar, 50);
            zma.Parameters.Add(bv.axad(20443), OdbcType.NVarChar, 50);
            zma.Parameters.Add(bv.axad(97922), OdbcType.Double);
            zma.Parameters.Add(bv.axad(57232), OdbcType.Double);
            zma.Parameters.Add(bv.axad(19620), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(20277), OdbcType.NVarChar, 10);
            zma.Parameters.Add(bv.axad(17250), OdbcType.Double);
            zma.Parameters.Add(bv.axad(16814), OdbcType.Bit);
            zma.Parameters.Add(bv.axad(18092), OdbcType.NVarChar, 25);
            zma.Parameters.Add(bv.axad(20148), OdbcType.NVarChar, 30);
            zma.Parameters.Add(bv.axad(16761), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(16723), OdbcType.Double);
            zma.Parameters.Add(bv.axad(57230), OdbcType.Bit);
            zma.Parameters.Add(bv.axad(18224), OdbcType.NVarChar, 1);
            zma.Parameters.Add(bv.axad(32867), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(36810), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(18210), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(16655), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(57223), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            zma.Parameters.Add(bv.axad(56926), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(56918), OdbcType.NVarChar, 15);
            zma.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

            // zmg gets six positional parameters here but no CommandText in this method.
            zmg.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            zmg.Parameters.Add(bv.axad(51013), OdbcType.NVarChar, 15);
            zmg.Parameters.Add(bv.axad(51068), OdbcType.Double);
            zmg.Parameters.Add(bv.axad(51048), OdbcType.Double);
            zmg.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            zmg.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // If departments are not enforced or the user is a supervisor, zmm and zml embed
            // FrmMain.pszSalesAuthority in their text. Otherwise they embed FrmMain.psEmployee_id.
            // Each variant must hold two placeholders, because both commands get the same two date
            // parameters below.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                zmm.CommandText = bv.axad(734949) + FrmMain.pszSalesAuthority + bv.axad(28776);
                zml.CommandText = bv.axad(733239) + FrmMain.pszSalesAuthority + bv.axad(734178);
            }
            else { zmm.CommandText = bv.axad(734091) + FrmMain.psEmployee_id + bv.axad(736546); zml.CommandText = bv.axad(736755) + FrmMain.psEmployee_id + bv.axad(736440); }

            // The two date parameters are added without values. Their order matches the order of
            // placeholders in both zmm and zml.
            zmm.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            zmm.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
            zml.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            zml.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
        }
        #endregion
    }
}
