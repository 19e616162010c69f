/*
 * Each member here is a property over a field of the same form that gives a designer-named part
 * its short name. Getters and setters forward straight through, so reading or assigning under
 * either name touches one field and nothing is copied. PopupParts shows the popup grid's pieces
 * under short names. The last block declares commands, flags, counters, strings and lists that
 * exist only under short names. The Fields partial wraps some of these again: vDV reads acwn,
 * AccDV reads aczq, txtDate reads aczv, lookVendorCode reads adez, and IsTermChange and
 * IsCurrencyChange both read and write acxj.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // InitializeComponent (FrmInventoryReq.Designer.cs) names the form's controls with short names; they are the fields
    // FrmInventoryReq.cs declares. These join the two.
    public partial class FrmInventoryReq
    {
        /// <summary>
        /// acwn is _dvwView, which vDV in turn reads, so all three names give one DataView.
        /// Assigning a new view through any of them changes only this field: a control that already
        /// holds the old view keeps it.
        /// </summary>
        private System.Data.DataView acwn { get => _dvwView; set => _dvwView = value; }
        private System.Windows.Forms.TabControl aczi { get => tabControl1; set => tabControl1 = value; }
        private System.Windows.Forms.TabPage aczj { get => tabPage1; set => tabPage1 = value; }
        /// <summary>
        /// The four AccPanel aliases are aczk, adaw, adax and addn, over accPanel1 to accPanel4 in
        /// that order.
        /// </summary>
        private AccPanel aczk { get => accPanel1; set => accPanel1 = value; }
        private System.Windows.Forms.ComboBox aczl { get => cboSearch; set => cboSearch = value; }
        private System.Windows.Forms.Label aczm { get => label1; set => label1 = value; }
        private System.Windows.Forms.Label aczn { get => label2; set => label2 = value; }
        private System.Windows.Forms.Label aczo { get => label3; set => label3 = value; }
        /// <summary>
        /// aczq is dataView1, and AccDV reads it, so a sort or filter set under one name holds
        /// under the others.
        /// </summary>
        private System.Data.DataView aczq { get => dataView1; set => dataView1 = value; }
        /// <summary>
        /// aczr is _dvwSearchTableD. grvViewD_PositionChanged reads
        /// BindingContext[_dvwSearchTableD].Position into _intCurrentRowD, so replacing the view
        /// through aczr changes which currency manager that handler reads.
        /// </summary>
        private System.Data.DataView aczr { get => _dvwSearchTableD; set => _dvwSearchTableD = value; }
        private System.Data.DataView aczs { get => dataView2; set => dataView2 = value; }
        private System.Data.DataView aczt { get => dataView3; set => dataView3 = value; }
        /// <summary>
        /// Replacing the dataset through aczu does not re-point DataViews already built over its
        /// tables; they go on reading the old tables.
        /// </summary>
        private dsInventory aczu { get => dsInventory1; set => dsInventory1 = value; }
        /// <summary>
        /// aczv is dtpDate, and txtDate reads it, so the posting date and the document date are one
        /// control.
        /// </summary>
        private System.Windows.Forms.DateTimePicker aczv { get => dtpDate; set => dtpDate = value; }
        private System.Data.DataView aczw { get => dataView4; set => dataView4 = value; }
        /// <summary>
        /// _dvwSearchTableR, a second search view kept apart from _dvwSearchTableD, so each view
        /// has its own position.
        /// </summary>
        private System.Data.DataView aczx { get => _dvwSearchTableR; set => _dvwSearchTableR = value; }
        private System.Windows.Forms.Label aczy { get => label4; set => label4 = value; }
        private System.Data.DataView aczz { get => dataView5; set => dataView5 = value; }
        private System.Windows.Forms.Label adaa { get => label5; set => label5 = value; }
        /// <summary>
        /// chkAll under a short name. The form's other check box, checkBox2, is adey.
        /// </summary>
        private System.Windows.Forms.CheckBox adab { get => chkAll; set => chkAll = value; }
        private System.Windows.Forms.Label adac { get => label6; set => label6 = value; }
        private System.Windows.Forms.TabPage adad { get => tabPage2; set => tabPage2 = value; }
        /// <summary>
        /// The second tab's date picker. adas and adat below are two more pickers, dateTimePicker1
        /// and dateTimePicker2.
        /// </summary>
        private System.Windows.Forms.DateTimePicker adae { get => dtpDateR; set => dtpDateR = value; }
        private System.Windows.Forms.ComboBox adaf { get => comboBox1; set => comboBox1 = value; }
        private System.Windows.Forms.ComboBox adag { get => comboBox2; set => comboBox2 = value; }
        private System.Windows.Forms.ComboBox adah { get => comboBox3; set => comboBox3 = value; }
        private System.Windows.Forms.ComboBox adai { get => comboBox4; set => comboBox4 = value; }
        private System.Windows.Forms.ComboBox adaj { get => comboBox5; set => comboBox5 = value; }
        private System.Windows.Forms.RadioButton adak { get => radioButton1; set => radioButton1 = value; }
        private System.Windows.Forms.RadioButton adal { get => radioButton2; set => radioButton2 = value; }
        private System.Windows.Forms.Label adam { get => label7; set => label7 = value; }
        private System.Windows.Forms.Label adan { get => label8; set => label8 = value; }
        /// <summary>
        /// comboBox6, the last of the numbered combos to sit beside the labels; comboBox7 is adez
        /// further down.
        /// </summary>
        private System.Windows.Forms.ComboBox adao { get => comboBox6; set => comboBox6 = value; }
        private System.Windows.Forms.Label adap { get => label9; set => label9 = value; }
        private System.Data.DataView adaq { get => dataView6; set => dataView6 = value; }
        private System.Windows.Forms.Button adar { get => button1; set => button1 = value; }
        private System.Windows.Forms.DateTimePicker adas { get => dateTimePicker1; set => dateTimePicker1 = value; }
        private System.Windows.Forms.DateTimePicker adat { get => dateTimePicker2; set => dateTimePicker2 = value; }
        private System.Windows.Forms.Label adau { get => label10; set => label10 = value; }
        private System.Windows.Forms.Label adav { get => label11; set => label11 = value; }
        private AccPanel adaw { get => accPanel2; set => accPanel2 = value; }
        private AccPanel adax { get => accPanel3; set => accPanel3 = value; }
        private System.Data.DataView aday { get => dataView7; set => dataView7 = value; }
        private System.Windows.Forms.Button adaz { get => button2; set => button2 = value; }
        /// <summary>
        /// gridControl1 with gridView1 and gridView2 (adbb, adbc); columns 1 to 15 follow as adbd
        /// to adbs.
        /// </summary>
        private DevExpress.XtraGrid.GridControl adba { get => gridControl1; set => gridControl1 = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView adbb { get => gridView1; set => gridView1 = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView adbc { get => gridView2; set => gridView2 = value; }
        /// <summary>
        /// Each column alias forwards to gridColumnN, so a property such as FieldName set under
        /// either name lands on the one column object the grid holds.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn adbd { get => gridColumn1; set => gridColumn1 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbe { get => gridColumn2; set => gridColumn2 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbf { get => gridColumn3; set => gridColumn3 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbg { get => gridColumn4; set => gridColumn4 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbh { get => gridColumn5; set => gridColumn5 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbi { get => gridColumn6; set => gridColumn6 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbj { get => gridColumn7; set => gridColumn7 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbk { get => gridColumn8; set => gridColumn8 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbl { get => gridColumn9; set => gridColumn9 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbm { get => gridColumn10; set => gridColumn10 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbn { get => gridColumn11; set => gridColumn11 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbo { get => gridColumn12; set => gridColumn12 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbp { get => gridColumn13; set => gridColumn13 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbr { get => gridColumn14; set => gridColumn14 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adbs { get => gridColumn15; set => gridColumn15 = value; }
        /// <summary>
        /// Lookup editors 1 to 5 under short names. Assigning one here changes only the field; a
        /// column that already uses the old editor keeps it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adbu { get => repositoryItemLookUpEdit1; set => repositoryItemLookUpEdit1 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adbv { get => repositoryItemLookUpEdit2; set => repositoryItemLookUpEdit2 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adbw { get => repositoryItemLookUpEdit3; set => repositoryItemLookUpEdit3 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adbx { get => repositoryItemLookUpEdit4; set => repositoryItemLookUpEdit4 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adby { get => repositoryItemLookUpEdit5; set => repositoryItemLookUpEdit5 = value; }
        /// <summary>
        /// splitContainerControl1; adca, the grid after it, is gridControl2 with gridView3 as adcb.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl adbz { get => splitContainerControl1; set => splitContainerControl1 = value; }
        private DevExpress.XtraGrid.GridControl adca { get => gridControl2; set => gridControl2 = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView adcb { get => gridView3; set => gridView3 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcc { get => gridColumn16; set => gridColumn16 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcd { get => gridColumn17; set => gridColumn17 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit adce { get => repositoryItemTextEdit1; set => repositoryItemTextEdit1 = value; }
        /// <summary>
        /// Four line columns carry word names instead of numbers: DiscAmtX (adcf), DiscRate (adch),
        /// SubRate (adcj) and NetAmt (addz). Text editors 1 to 4 sit next to the first three in
        /// this list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn adcf { get => DiscAmtX; set => DiscAmtX = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit adcg { get => repositoryItemTextEdit2; set => repositoryItemTextEdit2 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adch { get => DiscRate; set => DiscRate = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit adci { get => repositoryItemTextEdit3; set => repositoryItemTextEdit3 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcj { get => SubRate; set => SubRate = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit adck { get => repositoryItemTextEdit4; set => repositoryItemTextEdit4 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcl { get => gridColumn18; set => gridColumn18 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcm { get => gridColumn19; set => gridColumn19 = value; }
        /// <summary>
        /// The one button editor, repositoryItemButtonEdit1.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit adcn { get => repositoryItemButtonEdit1; set => repositoryItemButtonEdit1 = value; }
        private System.Data.DataView adco { get => dataView8; set => dataView8 = value; }
        private System.Data.DataView adcq { get => dataView9; set => dataView9 = value; }
        private System.Data.DataView adcr { get => dataView10; set => dataView10 = value; }
        private System.Data.DataView adcs { get => dataView11; set => dataView11 = value; }
        /// <summary>
        /// gridControl3 with gridView4; its columns 20 to 22 sit next to lookup editors 6 to 8 in
        /// this list.
        /// </summary>
        private DevExpress.XtraGrid.GridControl adct { get => gridControl3; set => gridControl3 = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView adcu { get => gridView4; set => gridView4 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcv { get => gridColumn20; set => gridColumn20 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adcw { get => repositoryItemLookUpEdit6; set => repositoryItemLookUpEdit6 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcx { get => gridColumn21; set => gridColumn21 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adcy { get => repositoryItemLookUpEdit7; set => repositoryItemLookUpEdit7 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adcz { get => gridColumn22; set => gridColumn22 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adda { get => repositoryItemLookUpEdit8; set => repositoryItemLookUpEdit8 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit addc { get => repositoryItemTextEdit5; set => repositoryItemTextEdit5 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn addd { get => gridColumn23; set => gridColumn23 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adde { get => gridColumn24; set => gridColumn24 = value; }
        /// <summary>
        /// The one date editor, repositoryItemDateEdit1.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit addf { get => repositoryItemDateEdit1; set => repositoryItemDateEdit1 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit addg { get => repositoryItemTextEdit6; set => repositoryItemTextEdit6 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn addh { get => gridColumn25; set => gridColumn25 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn addi { get => gridColumn26; set => gridColumn26 = value; }
        /// <summary>
        /// textBox1 and its label12; textBox2 is adee.
        /// </summary>
        private System.Windows.Forms.TextBox addj { get => textBox1; set => textBox1 = value; }
        private System.Windows.Forms.Label addk { get => label12; set => label12 = value; }
        private System.Data.DataView addl { get => dataView12; set => dataView12 = value; }
        /// <summary>
        /// panel1 and accPanel4 under short names; addo and addp are button3 and button4.
        /// </summary>
        private System.Windows.Forms.Panel addm { get => panel1; set => panel1 = value; }
        private AccPanel addn { get => accPanel4; set => accPanel4 = value; }
        private System.Windows.Forms.Button addo { get => button3; set => button3 = value; }
        private System.Windows.Forms.Button addp { get => button4; set => button4 = value; }
        /// <summary>
        /// gridControl4 with gridView5. Its columns 27 to 30 sit next to check editor 1, lookup
        /// editor 9 and text editor 7 in this list.
        /// </summary>
        private DevExpress.XtraGrid.GridControl addq { get => gridControl4; set => gridControl4 = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView addr { get => gridView5; set => gridView5 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adds { get => gridColumn27; set => gridColumn27 = value; }
        /// <summary>
        /// Check editors 1 to 3 are addt, aden and adfh.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit addt { get => repositoryItemCheckEdit1; set => repositoryItemCheckEdit1 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn addu { get => gridColumn28; set => gridColumn28 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit addv { get => repositoryItemLookUpEdit9; set => repositoryItemLookUpEdit9 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn addw { get => gridColumn29; set => gridColumn29 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit addy { get => repositoryItemTextEdit7; set => repositoryItemTextEdit7 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn addz { get => NetAmt; set => NetAmt = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adea { get => gridColumn30; set => gridColumn30 = value; }
        /// <summary>
        /// adeb is _dvwImport, a word-named view among the numbered dataView8 to dataView16
        /// aliases.
        /// </summary>
        private System.Data.DataView adeb { get => _dvwImport; set => _dvwImport = value; }
        private System.Data.DataView adec { get => dataView13; set => dataView13 = value; }
        private System.Windows.Forms.Button aded { get => button5; set => button5 = value; }
        private System.Windows.Forms.TextBox adee { get => textBox2; set => textBox2 = value; }
        /// <summary>
        /// gridControl5 with gridView6; columns 31 to 35 sit next to lookup editors 10 and 11 and
        /// check editor 2 in this list.
        /// </summary>
        private DevExpress.XtraGrid.GridControl adef { get => gridControl5; set => gridControl5 = value; }
        private DevExpress.XtraGrid.Views.Grid.GridView adeg { get => gridView6; set => gridView6 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adeh { get => gridColumn31; set => gridColumn31 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adei { get => repositoryItemLookUpEdit10; set => repositoryItemLookUpEdit10 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adej { get => gridColumn32; set => gridColumn32 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit adek { get => repositoryItemLookUpEdit11; set => repositoryItemLookUpEdit11 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adem { get => gridColumn33; set => gridColumn33 = value; }
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit aden { get => repositoryItemCheckEdit2; set => repositoryItemCheckEdit2 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adeo { get => gridColumn34; set => gridColumn34 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adep { get => gridColumn35; set => gridColumn35 = value; }
        private System.Windows.Forms.Button adeq { get => button6; set => button6 = value; }
        private System.Data.DataView ader { get => dataView14; set => dataView14 = value; }
        /// <summary>
        /// ades is button7. adeq (button6) and aded (button5) are its neighbours.
        /// </summary>
        private System.Windows.Forms.Button ades { get => button7; set => button7 = value; }
        private System.Data.DataView adet { get => dataView15; set => dataView15 = value; }
        private System.Data.DataView adex { get => dataView16; set => dataView16 = value; }
        /// <summary>
        /// checkBox2 under a short name.
        /// </summary>
        private System.Windows.Forms.CheckBox adey { get => checkBox2; set => checkBox2 = value; }
        /// <summary>
        /// adez is comboBox7, and lookVendorCode reads it, so items added under one name show under
        /// both.
        /// </summary>
        private System.Windows.Forms.ComboBox adez { get => comboBox7; set => comboBox7 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfa { get => gridColumn36; set => gridColumn36 = value; }
        /// <summary>
        /// The custom lookup editor and its view (adfb, adfc), followed by columns 37 to 45 as adfd
        /// to adfm.
        /// </summary>
        private RepositoryItemCustomGridLookUpEdit adfb { get => repositoryItemCustomGridLookUpEdit1; set => repositoryItemCustomGridLookUpEdit1 = value; }
        private CustomGridView adfc { get => customGridView1; set => customGridView1 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfd { get => gridColumn37; set => gridColumn37 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfe { get => gridColumn38; set => gridColumn38 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adff { get => gridColumn39; set => gridColumn39 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfg { get => gridColumn40; set => gridColumn40 = value; }
        /// <summary>
        /// adfh is repositoryItemCheckEdit3.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit adfh { get => repositoryItemCheckEdit3; set => repositoryItemCheckEdit3 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfi { get => gridColumn41; set => gridColumn41 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfj { get => gridColumn42; set => gridColumn42 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfk { get => gridColumn43; set => gridColumn43 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfl { get => gridColumn44; set => gridColumn44 = value; }
        private DevExpress.XtraGrid.Columns.GridColumn adfm { get => gridColumn45; set => gridColumn45 = value; }
        /// <summary>
        /// pictureBox1, the last control alias.
        /// </summary>
        private System.Windows.Forms.PictureBox adfn { get => pictureBox1; set => pictureBox1 = value; }

        // Fields under their short names.
        private System.Data.Odbc.OdbcDataReader acwi { get => _odrTable; set => _odrTable = value; }
        /// <summary>
        /// acwo is _drvSearchRow; assigning either name sets the row the other returns.
        /// </summary>
        private System.Data.DataRowView acwo { get => _drvSearchRow; set => _drvSearchRow = value; }
        // The popup grid's parts by short names.
        private PopupParts acwp => new PopupParts(_dgwPopup);
        private struct PopupParts
        {
            /// <summary>
            /// Holds only the popup reference, so the struct's members read the popup's fields at
            /// each access. If _dgwPopup is null, building the wrapper succeeds, but reading any
            /// member throws NullReferenceException.
            /// </summary>
            private readonly PopupDataGridUM p;
            public PopupParts(PopupDataGridUM popup) { p = popup; }
            /// <summary>
            /// orv, orw, orx and ory are gridPopup, colId, colName and viewPopup.
            /// </summary>
            public DevExpress.XtraGrid.GridControl orv => p.gridPopup;
            public DevExpress.XtraGrid.Columns.GridColumn orw => p.colId;
            public DevExpress.XtraGrid.Columns.GridColumn orx => p.colName;
            public GridView ory => p.viewPopup;
        }
        /// <summary>
        /// acwr is GenPur. This form's other GeneralPurpose fields, gp and OdbcSelReqAdap, are
        /// separate objects.
        /// </summary>
        private GeneralPurpose acwr { get => GenPur; set => GenPur = value; }

        // Fields under their short names; some are the constructor's fields for tab positions and sizes.
        private OdbcCommand actu = new OdbcCommand(), actv = new OdbcCommand(), actw = new OdbcCommand(), actx = new OdbcCommand(), acty = new OdbcCommand(), actz = new OdbcCommand(), acua = new OdbcCommand(), acub = new OdbcCommand();
        /// <summary>
        /// Each field holds its own OdbcCommand, created with no connection and empty command text,
        /// so each one needs both before it runs.
        /// </summary>
        private OdbcCommand acuc = new OdbcCommand(), acuh = new OdbcCommand(), acui = new OdbcCommand(), acuj = new OdbcCommand(), acuk = new OdbcCommand(), acum = new OdbcCommand(), acun = new OdbcCommand(), acup = new OdbcCommand();
        private OdbcCommand acur = new OdbcCommand(), acus = new OdbcCommand(), acut = new OdbcCommand(), acuu = new OdbcCommand(), acuv = new OdbcCommand(), acux = new OdbcCommand(), acva = new OdbcCommand(), acvb = new OdbcCommand();
        private OdbcCommand acvc = new OdbcCommand(), acve = new OdbcCommand(), acvf = new OdbcCommand(), acvm = new OdbcCommand(), acvn = new OdbcCommand(), acvp = new OdbcCommand(), acvq = new OdbcCommand(), acvr = new OdbcCommand();
        private OdbcCommand acvs = new OdbcCommand(), acvt = new OdbcCommand(), acvu = new OdbcCommand(), acvv = new OdbcCommand(), acvw = new OdbcCommand(), acvx = new OdbcCommand(), acvy = new OdbcCommand(), acvz = new OdbcCommand();
        private OdbcCommand acwa = new OdbcCommand(), acwb = new OdbcCommand(), acwc = new OdbcCommand(), acwd = new OdbcCommand(), acwe = new OdbcCommand(), acwf = new OdbcCommand(), acwg = new OdbcCommand(), acwh = new OdbcCommand();
        /// <summary>
        /// All of these start false. acxj is also read and written as IsTermChange and
        /// IsCurrencyChange, so setting any one of the three names sets all of them.
        /// </summary>
        private bool acwu, acwv, acww, acwx, acwy, acwz, acxa, acxb, vIsTran, acxd, acxe, acxf, acxg, acxh, acxi, acxj, acxk, acxl, acxm, adfp, adfv;
        /// <summary>
        /// Start at 0 until code assigns them.
        /// </summary>
        private int acxn, acxo, acxr, acxs, acxv, acxz, adft;
        /// <summary>
        /// Start at 0.0.
        /// </summary>
        private double acxy, acya, acyb, adfu;
        /// <summary>
        /// Start null, not empty, so calling a member such as Length on one throws until it has
        /// been assigned.
        /// </summary>
        private string acyc, acyd, acye, acyf, acyg, acyh, acyi, acyj, adfs;
        /// <summary>
        /// Starts as DialogResult.None, the enum's zero value.
        /// </summary>
        private DialogResult acyk;
        /// <summary>
        /// Each list is created empty with the form and is not shared with another field.
        /// </summary>
        private System.Collections.ArrayList acyl = new System.Collections.ArrayList(), acym = new System.Collections.ArrayList(), acyn = new System.Collections.ArrayList(), acyo = new System.Collections.ArrayList(), acyp = new System.Collections.ArrayList(), acyq = new System.Collections.ArrayList(), acyr = new System.Collections.ArrayList(), acys = new System.Collections.ArrayList();
        private System.Collections.ArrayList acyt = new System.Collections.ArrayList(), acyu = new System.Collections.ArrayList(), acyv = new System.Collections.ArrayList(), acyw = new System.Collections.ArrayList(), acyx = new System.Collections.ArrayList(), acyy = new System.Collections.ArrayList(), acyz = new System.Collections.ArrayList(), acza = new System.Collections.ArrayList();
        private System.Collections.ArrayList aczb = new System.Collections.ArrayList(), aczc = new System.Collections.ArrayList(), aczf = new System.Collections.ArrayList(), aczg = new System.Collections.ArrayList();


    }
}
