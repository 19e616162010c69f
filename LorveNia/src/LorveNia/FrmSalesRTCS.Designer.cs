using System;

namespace LorveNia {
    public partial class FrmSalesRTCS : MDIForm {
        private void akle() {
            akkq = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode grl = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode grl1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesRTCS));
            akdp = new DevExpress.XtraGrid.Views.Grid.GridView();
            akdq = new DevExpress.XtraGrid.Columns.GridColumn();
            akdr = new DevExpress.XtraGrid.Columns.GridColumn();
            akds = new DevExpress.XtraGrid.Columns.GridColumn();
            akdo = new DevExpress.XtraGrid.GridControl();
            akbv = new System.Data.DataView();
            ajzx = new dsInventory();
            akdt = new DevExpress.XtraGrid.Views.Grid.GridView();
            akdu = new DevExpress.XtraGrid.Columns.GridColumn();
            akdv = new DevExpress.XtraGrid.Columns.GridColumn();
            akdw = new DevExpress.XtraGrid.Columns.GridColumn();
            akdx = new DevExpress.XtraGrid.Columns.GridColumn();
            akdy = new DevExpress.XtraGrid.Columns.GridColumn();
            akdz = new DevExpress.XtraGrid.Columns.GridColumn();
            akea = new DevExpress.XtraGrid.Columns.GridColumn();
            akeb = new DevExpress.XtraGrid.Columns.GridColumn();
            akec = new DevExpress.XtraGrid.Columns.GridColumn();
            aked = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akee = new DevExpress.XtraGrid.Columns.GridColumn();
            akef = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akeg = new DevExpress.XtraGrid.Columns.GridColumn();
            akeh = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akeo = new DevExpress.XtraGrid.Views.Grid.GridView();
            akep = new DevExpress.XtraGrid.Columns.GridColumn();
            akeq = new DevExpress.XtraGrid.Columns.GridColumn();
            aker = new DevExpress.XtraGrid.Columns.GridColumn();
            akes = new DevExpress.XtraGrid.Columns.GridColumn();
            aket = new DevExpress.XtraGrid.Columns.GridColumn();
            akeu = new DevExpress.XtraGrid.Columns.GridColumn();
            akev = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akew = new DevExpress.XtraGrid.Columns.GridColumn();
            akex = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            aken = new DevExpress.XtraGrid.GridControl();
            akcp = new System.Data.DataView();
            akey = new DevExpress.XtraGrid.Views.Grid.GridView();
            akez = new DevExpress.XtraGrid.Columns.GridColumn();
            akfa = new DevExpress.XtraGrid.Columns.GridColumn();
            akfb = new DevExpress.XtraGrid.Columns.GridColumn();
            akfc = new DevExpress.XtraGrid.Columns.GridColumn();
            akfd = new DevExpress.XtraGrid.Columns.GridColumn();
            akfe = new DevExpress.XtraGrid.Columns.GridColumn();
            akff = new DevExpress.XtraGrid.Columns.GridColumn();
            ajvo = new System.Data.DataView();
            ajzf = new System.Windows.Forms.HelpProvider();
            ajzg = new System.Windows.Forms.TabControl();
            ajzh = new System.Windows.Forms.TabPage();
            ajzj = new AccPanel();
            akkr = new DevExpress.XtraEditors.SplitContainerControl();
            akjq = new System.Windows.Forms.ComboBox();
            ajzt = new System.Data.DataView();
            ajzl = new System.Windows.Forms.Label();
            akbz = new System.Windows.Forms.CheckBox();
            akio = new bk();
            ajzu = new System.Data.DataView();
            ajzr = new dsCommon();
            akcm = new System.Windows.Forms.Button();
            akcn = new System.Windows.Forms.TextBox();
            akbk = new System.Windows.Forms.DateTimePicker();
            akdj = new System.Windows.Forms.Label();
            akby = new System.Windows.Forms.ListBox();
            ajzk = new System.Windows.Forms.ComboBox();
            akkp = new System.Windows.Forms.ContextMenuStrip(akkq);
            akku = new System.Windows.Forms.ToolStripMenuItem();
            akkt = new System.Windows.Forms.ToolStripMenuItem();
            akbj = new System.Windows.Forms.DateTimePicker();
            akdi = new System.Windows.Forms.Button();
            akcq = new System.Windows.Forms.DateTimePicker();
            ajzm = new System.Windows.Forms.Label();
            ajzz = new System.Windows.Forms.CheckBox();
            akdg = new System.Windows.Forms.CheckBox();
            akcr = new System.Windows.Forms.Label();
            ajzn = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            akdh = new System.Windows.Forms.CheckBox();
            akcv = new System.Windows.Forms.Button();
            ajzo = new System.Windows.Forms.Label();
            ajzq = new System.Windows.Forms.TextBox();
            akcx = new System.Windows.Forms.Label();
            akcy = new System.Windows.Forms.TextBox();
            ajzp = new System.Windows.Forms.Label();
            akks = new DevExpress.XtraEditors.SplitContainerControl();
            akgg = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            akgh = new DevExpress.XtraGrid.GridControl();
            akgi = new DevExpress.XtraGrid.Views.Grid.GridView();
            akgj = new DevExpress.XtraGrid.Columns.GridColumn();
            akgl = new DevExpress.XtraGrid.Columns.GridColumn();
            akgm = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akgn = new DevExpress.XtraGrid.Columns.GridColumn();
            akgo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akgp = new DevExpress.XtraGrid.Columns.GridColumn();
            akgq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akgr = new DevExpress.XtraGrid.Columns.GridColumn();
            akgs = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akgt = new DevExpress.XtraGrid.Columns.GridColumn();
            akgu = new DevExpress.XtraGrid.Columns.GridColumn();
            akgv = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akgw = new DevExpress.XtraGrid.Columns.GridColumn();
            akgx = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akgy = new DevExpress.XtraGrid.Columns.GridColumn();
            akha = new DevExpress.XtraGrid.Columns.GridColumn();
            akhb = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akhc = new DevExpress.XtraGrid.Columns.GridColumn();
            akhd = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akhe = new DevExpress.XtraGrid.Columns.GridColumn();
            akhf = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akhg = new DevExpress.XtraGrid.Columns.GridColumn();
            akhh = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akgk = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            akhi = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            akgz = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            akhj = new DevExpress.XtraTab.XtraTabPage();
            akhk = new DevExpress.XtraGrid.GridControl();
            akhl = new DevExpress.XtraGrid.Views.Grid.GridView();
            akhm = new DevExpress.XtraGrid.Columns.GridColumn();
            akhn = new DevExpress.XtraGrid.Columns.GridColumn();
            akho = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akhp = new DevExpress.XtraGrid.Columns.GridColumn();
            akhq = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akhr = new DevExpress.XtraGrid.Columns.GridColumn();
            akht = new DevExpress.XtraGrid.Columns.GridColumn();
            akhu = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akhv = new DevExpress.XtraGrid.Columns.GridColumn();
            akhw = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akhx = new DevExpress.XtraGrid.Columns.GridColumn();
            akhy = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akhz = new DevExpress.XtraGrid.Columns.GridColumn();
            akia = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akib = new DevExpress.XtraGrid.Columns.GridColumn();
            TextQuantityBac = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akic = new DevExpress.XtraGrid.Columns.GridColumn();
            akid = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akie = new DevExpress.XtraGrid.Columns.GridColumn();
            akif = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akig = new DevExpress.XtraGrid.Columns.GridColumn();
            akih = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akii = new DevExpress.XtraGrid.Columns.GridColumn();
            akij = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akik = new DevExpress.XtraGrid.Columns.GridColumn();
            akil = new DevExpress.XtraGrid.Columns.GridColumn();
            akim = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akin = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            akhs = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            akge = new System.Windows.Forms.Label();
            akfy = new System.Windows.Forms.Label();
            akbm = new System.Windows.Forms.CheckBox();
            akfz = new System.Windows.Forms.Label();
            akbn = new System.Windows.Forms.ComboBox();
            akga = new System.Windows.Forms.Label();
            akgf = new System.Windows.Forms.Label();
            akgb = new System.Windows.Forms.Label();
            akgd = new System.Windows.Forms.Label();
            akgc = new System.Windows.Forms.Label();
            akcb = new AccPanel();
            akjw = new DevExpress.XtraGrid.GridControl();
            akbo = new System.Data.DataView();
            akjx = new DevExpress.XtraGrid.Views.Grid.GridView();
            akjy = new DevExpress.XtraGrid.Columns.GridColumn();
            akjz = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akjv = new System.Data.DataView();
            akka = new DevExpress.XtraGrid.Columns.GridColumn();
            akkb = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akkc = new DevExpress.XtraGrid.Columns.GridColumn();
            akcc = new System.Windows.Forms.GroupBox();
            akcd = new System.Windows.Forms.TextBox();
            akci = new System.Windows.Forms.Label();
            akce = new System.Windows.Forms.TextBox();
            akcj = new System.Windows.Forms.Label();
            akcf = new System.Windows.Forms.TextBox();
            akck = new System.Windows.Forms.Label();
            akch = new System.Windows.Forms.Button();
            akcg = new System.Windows.Forms.Button();
            akcs = new AccPanel();
            akkd = new DevExpress.XtraGrid.GridControl();
            akct = new System.Data.DataView();
            akke = new DevExpress.XtraGrid.Views.Grid.GridView();
            akkf = new DevExpress.XtraGrid.Columns.GridColumn();
            akkg = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akkh = new DevExpress.XtraGrid.Columns.GridColumn();
            akki = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akkj = new DevExpress.XtraGrid.Columns.GridColumn();
            akkk = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akkl = new DevExpress.XtraGrid.Columns.GridColumn();
            akkm = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            akcu = new System.Windows.Forms.Button();
            ajzi = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            akbi = new System.Windows.Forms.Label();
            akbh = new System.Windows.Forms.Label();
            akbg = new System.Windows.Forms.Label();
            akbf = new System.Windows.Forms.Label();
            akau = new System.Windows.Forms.ComboBox();
            akat = new System.Windows.Forms.ComboBox();
            akas = new System.Windows.Forms.TextBox();
            akar = new System.Windows.Forms.TextBox();
            akaa = new System.Windows.Forms.GroupBox();
            akbx = new System.Windows.Forms.Label();
            akbw = new System.Windows.Forms.ComboBox();
            akaq = new System.Windows.Forms.TextBox();
            akap = new System.Windows.Forms.TextBox();
            akao = new System.Windows.Forms.TextBox();
            akan = new System.Windows.Forms.TextBox();
            akam = new System.Windows.Forms.TextBox();
            akal = new System.Windows.Forms.TextBox();
            akak = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            akkn = new System.Windows.Forms.Label();
            akko = new System.Windows.Forms.ComboBox();
            akbs = new System.Windows.Forms.TextBox();
            akbr = new System.Windows.Forms.Label();
            akbq = new System.Windows.Forms.ComboBox();
            akbe = new System.Windows.Forms.Label();
            akbd = new System.Windows.Forms.Label();
            akbc = new System.Windows.Forms.Label();
            akbb = new System.Windows.Forms.Label();
            akba = new System.Windows.Forms.Label();
            akaz = new System.Windows.Forms.Label();
            akay = new System.Windows.Forms.Label();
            akax = new System.Windows.Forms.Label();
            akaw = new System.Windows.Forms.Label();
            akav = new System.Windows.Forms.Label();
            akbt = new System.Windows.Forms.ComboBox();
            akaj = new System.Windows.Forms.ComboBox();
            akai = new System.Windows.Forms.ComboBox();
            akah = new System.Windows.Forms.TextBox();
            akag = new System.Windows.Forms.TextBox();
            akaf = new System.Windows.Forms.TextBox();
            akae = new System.Windows.Forms.TextBox();
            akad = new System.Windows.Forms.TextBox();
            akac = new System.Windows.Forms.TextBox();
            akab = new System.Windows.Forms.TextBox();
            akbu = new System.Windows.Forms.TabPage();
            akdk = new DevExpress.XtraEditors.SplitContainerControl();
            akdl = new System.Windows.Forms.Button();
            akdm = new System.Windows.Forms.ComboBox();
            akdn = new System.Windows.Forms.ComboBox();
            akco = new System.Windows.Forms.TabPage();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            akei = new System.Windows.Forms.DateTimePicker();
            akej = new System.Windows.Forms.Button();
            akek = new System.Windows.Forms.Label();
            akel = new System.Windows.Forms.Label();
            akem = new System.Windows.Forms.DateTimePicker();
            akcz = new System.Windows.Forms.TabPage();
            splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            akfg = new System.Windows.Forms.DateTimePicker();
            akfh = new System.Windows.Forms.CheckBox();
            akfi = new System.Windows.Forms.Label();
            akfj = new System.Windows.Forms.Button();
            akfk = new System.Windows.Forms.DateTimePicker();
            akfl = new System.Windows.Forms.Label();
            akjd = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            akfm = new DevExpress.XtraGrid.GridControl();
            akdb = new System.Data.DataView();
            akfn = new DevExpress.XtraGrid.Views.Grid.GridView();
            akfo = new DevExpress.XtraGrid.Columns.GridColumn();
            akfp = new DevExpress.XtraGrid.Columns.GridColumn();
            akfq = new DevExpress.XtraGrid.Columns.GridColumn();
            akfr = new DevExpress.XtraGrid.Columns.GridColumn();
            akfs = new DevExpress.XtraGrid.Columns.GridColumn();
            akft = new DevExpress.XtraGrid.Columns.GridColumn();
            akfu = new DevExpress.XtraGrid.Columns.GridColumn();
            akfv = new DevExpress.XtraGrid.Columns.GridColumn();
            akfw = new DevExpress.XtraGrid.Columns.GridColumn();
            akfx = new DevExpress.XtraGrid.Columns.GridColumn();
            akjr = new DevExpress.XtraGrid.Columns.GridColumn();
            akjs = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akje = new DevExpress.XtraTab.XtraTabPage();
            akjf = new DevExpress.XtraGrid.GridControl();
            akjm = new System.Data.DataView();
            akjg = new DevExpress.XtraGrid.Views.Grid.GridView();
            akjh = new DevExpress.XtraGrid.Columns.GridColumn();
            akji = new DevExpress.XtraGrid.Columns.GridColumn();
            akjj = new DevExpress.XtraGrid.Columns.GridColumn();
            akjk = new DevExpress.XtraGrid.Columns.GridColumn();
            akjl = new DevExpress.XtraGrid.Columns.GridColumn();
            akjt = new DevExpress.XtraGrid.Columns.GridColumn();
            akju = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            akip = new System.Windows.Forms.TabPage();
            splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
            akja = new System.Windows.Forms.Button();
            akjb = new System.Windows.Forms.TextBox();
            akiv = new System.Windows.Forms.DateTimePicker();
            akiw = new System.Windows.Forms.Label();
            akix = new System.Windows.Forms.Button();
            akiy = new System.Windows.Forms.DateTimePicker();
            akiz = new System.Windows.Forms.Label();
            akiq = new DevExpress.XtraTreeList.TreeList();
            akjc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            akir = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            akis = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            akit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            akiu = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            akjn = new System.Windows.Forms.ContextMenuStrip(akkq);
            akjo = new System.Windows.Forms.ToolStripMenuItem();
            akjp = new System.Windows.Forms.ToolStripMenuItem();
            akca = new System.Data.DataView();
            akda = new System.Data.DataView();
            ajzs = new System.Data.DataView();
            ajzv = new System.Data.DataView();
            ajzw = new System.Data.DataView();
            ajzy = new System.Data.DataView();
            akbl = new System.Data.DataView();
            akbp = new System.Data.DataView();
            akcl = new System.Data.DataView();
            akcw = new System.Data.DataView();
            akdc = new System.Data.DataView();
            akdd = new dsInventoryR();
            akde = new System.Data.DataView();
            akdf = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)akdp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(akdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(akbv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ajzx).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akdt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)aked).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akef).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akeh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akeo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akev).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akex).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(aken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(akcp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akey).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ajvo)).BeginInit();
            ajzg.SuspendLayout();
            ajzh.SuspendLayout();
            ajzj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akkr)).BeginInit();
            akkr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ajzt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ajzu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ajzr).BeginInit();
            akkp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akks)).BeginInit();
            akks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akgg)).BeginInit();
            akgg.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akgh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgq).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgx).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgk).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhi.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akgz).BeginInit();
            akhj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akhk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akho).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhq).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhw).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TextQuantityBac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akih).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akij).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akim).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akin.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akhs).BeginInit();
            akcb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akjw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(akbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akjx).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akjz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(akjv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akkb).BeginInit();
            akcc.SuspendLayout();
            akcs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akkd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(akct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akke).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akkg).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akki).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akkk).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akkm).BeginInit();
            ajzi.SuspendLayout();
            groupBox4.SuspendLayout();
            akaa.SuspendLayout();
            groupBox2.SuspendLayout();
            akbu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)akdk).BeginInit();
            akdk.SuspendLayout();
            akco.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).BeginInit();
            splitContainerControl2.SuspendLayout();
            akcz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3).BeginInit();
            splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)akjd).BeginInit();
            akjd.SuspendLayout();
            xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(akfm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akdb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akfn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akjs).BeginInit();
            akje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)akjf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akjm).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akjg).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akju).BeginInit();
            akip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4).BeginInit();
            splitContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)akiq).BeginInit();
            akjn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)akca).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akda).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ajzs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ajzv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ajzw).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ajzy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akbl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akbp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akcl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akcw).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akdc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akde).BeginInit();
            ((System.ComponentModel.ISupportInitialize)akdf).BeginInit();
            SuspendLayout();
            // 
            // akdp
            // 
            akdp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akdq, akdr, akds });
            akdp.GridControl = akdo;
            akdp.Name = "akdp";
            akdp.OptionsBehavior.Editable = false;
            akdp.OptionsView.ShowGroupPanel = false;
            // 
            // akdq
            // 
            akdq.Caption = "Item Code";
            akdq.FieldName = "SalesDetailItemCode";
            akdq.Name = "akdq";
            akdq.Visible = true;
            akdq.VisibleIndex = 0;
            akdq.Width = 175;
            // 
            // akdr
            // 
            akdr.Caption = "Quantity";
            akdr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdr.FieldName = "SalesDetailQuantity";
            akdr.ImageAlignment = System.Drawing.StringAlignment.Far;
            akdr.Name = "akdr";
            akdr.Visible = true;
            akdr.VisibleIndex = 1;
            // 
            // akds
            // 
            akds.Caption = "Amount";
            akds.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akds.FieldName = "SalesDetailAmount";
            akds.ImageAlignment = System.Drawing.StringAlignment.Far;
            akds.Name = "akds";
            akds.Visible = true;
            akds.VisibleIndex = 2;
            // 
            // akdo
            // 
            akdo.DataSource = akbv;
            akdo.Dock = System.Windows.Forms.DockStyle.Fill;
            grl.LevelTemplate = akdp;
            grl.RelationName = "SalesSalesDetailR";
            akdo.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { grl });
            akdo.Location = new System.Drawing.Point(0, 0);
            akdo.MainView = akdt;
            akdo.Name = "akdo";
            akdo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { aked, akef, akeh });
            akdo.Size = new System.Drawing.Size(697, 367);
            akdo.TabIndex = 0;
            akdo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akdt, akdp });
            // 
            // akbv
            // 
            akbv.AllowDelete = false;
            akbv.AllowEdit = false;
            akbv.Sort = "SalesDate DESC";
            akbv.Table = ajzx.InventoryR;
            // 
            // ajzx
            // 
            ajzx.DataSetName = "Inventory";
            ajzx.Locale = new System.Globalization.CultureInfo("en-US");
            ajzx.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // akdt
            // 
            akdt.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akdu, akdv, akdw, akdx, akdy, akdz, akea, akeb, akec, akee, akeg });
            akdt.GridControl = akdo;
            akdt.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            akdt.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesNumber", akdw, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesVolume", akdx, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesTotal", akdy, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesTotalR", akdz, "SalesCurrency") });
            akdt.Name = "akdt";
            akdt.OptionsBehavior.Editable = false;
            akdt.OptionsDetail.ShowDetailTabs = false;
            akdt.PopupMenuShowing += gridView_PopupMenuShowing_GroupBy;
            // 
            // akdu
            // 
            akdu.Caption = "Invoice No";
            akdu.FieldName = "SalesNumber";
            akdu.Name = "akdu";
            akdu.Visible = true;
            akdu.VisibleIndex = 0;
            // 
            // akdv
            // 
            akdv.Caption = "Customer";
            akdv.FieldName = "SalesCustomerName";
            akdv.Name = "akdv";
            akdv.Visible = true;
            akdv.VisibleIndex = 1;
            akdv.Width = 175;
            // 
            // akdw
            // 
            akdw.Caption = "Date";
            akdw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdw.FieldName = "SalesDate";
            akdw.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdw.ImageAlignment = System.Drawing.StringAlignment.Far;
            akdw.Name = "akdw";
            akdw.Visible = true;
            akdw.VisibleIndex = 2;
            // 
            // akdx
            // 
            akdx.Caption = "Volume";
            akdx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdx.FieldName = "SalesVolume";
            akdx.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdx.ImageAlignment = System.Drawing.StringAlignment.Far;
            akdx.Name = "akdx";
            akdx.Visible = true;
            akdx.VisibleIndex = 3;
            // 
            // akdy
            // 
            akdy.Caption = "Gross";
            akdy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdy.FieldName = "SalesTotal";
            akdy.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdy.ImageAlignment = System.Drawing.StringAlignment.Far;
            akdy.Name = "akdy";
            akdy.OptionsColumn.ShowInCustomizationForm = false;
            akdy.Visible = true;
            akdy.VisibleIndex = 4;
            // 
            // akdz
            // 
            akdz.Caption = "Net";
            akdz.DisplayFormat.FormatString = "c2";
            akdz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdz.FieldName = "SalesTotalR";
            akdz.GroupFormat.FormatString = "c2";
            akdz.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akdz.ImageAlignment = System.Drawing.StringAlignment.Far;
            akdz.Name = "akdz";
            akdz.OptionsColumn.ShowInCustomizationForm = false;
            akdz.Visible = true;
            akdz.VisibleIndex = 5;
            // 
            // akea
            // 
            akea.Caption = "SO Amt";
            akea.DisplayFormat.FormatString = "c2";
            akea.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akea.FieldName = "SalesTotalInvoice";
            akea.GroupFormat.FormatString = "c2";
            akea.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akea.ImageAlignment = System.Drawing.StringAlignment.Far;
            akea.Name = "akea";
            akea.Visible = true;
            akea.VisibleIndex = 6;
            // 
            // akeb
            // 
            akeb.Caption = "Includes Tax";
            akeb.DisplayFormat.FormatString = "f0";
            akeb.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            akeb.FieldName = "SalesTax";
            akeb.Name = "akeb";
            akeb.Visible = true;
            akeb.VisibleIndex = 7;
            // 
            // akec
            // 
            akec.Caption = "Currency";
            akec.ColumnEdit = aked;
            akec.FieldName = "SalesCurrency";
            akec.Name = "akec";
            akec.Visible = true;
            akec.VisibleIndex = 8;
            // 
            // aked
            // 
            aked.AutoHeight = false;
            aked.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            aked.DisplayMember = "MiscName";
            aked.Name = "aked";
            aked.NullText = "";
            aked.ValueMember = "MiscCode";
            // 
            // akee
            // 
            akee.Caption = "Entered By";
            akee.ColumnEdit = akef;
            akee.FieldName = "SalesStatusName";
            akee.Name = "akee";
            akee.Visible = true;
            akee.VisibleIndex = 9;
            // 
            // akef
            // 
            akef.AutoHeight = false;
            akef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akef.DisplayMember = "MiscName";
            akef.Name = "akef";
            akef.NullText = "";
            akef.ValueMember = "MiscCode";
            // 
            // akeg
            // 
            akeg.Caption = "Status";
            akeg.ColumnEdit = akeh;
            akeg.FieldName = "SalesCurrentStatusName";
            akeg.Name = "akeg";
            akeg.Visible = true;
            akeg.VisibleIndex = 10;
            // 
            // akeh
            // 
            akeh.AutoHeight = false;
            akeh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akeh.DisplayMember = "MiscName";
            akeh.Name = "akeh";
            akeh.NullText = "";
            akeh.ValueMember = "MiscCode";
            // 
            // akeo
            // 
            akeo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akep, akeq, aker, akes, aket, akeu, akew });
            akeo.GridControl = aken;
            akeo.Name = "akeo";
            akeo.OptionsBehavior.Editable = false;
            akeo.OptionsView.ShowGroupPanel = false;
            // 
            // akep
            // 
            akep.Caption = "Item Code";
            akep.FieldName = "SalesDetailItemCode";
            akep.Name = "akep";
            akep.Visible = true;
            akep.VisibleIndex = 0;
            // 
            // akeq
            // 
            akeq.Caption = "Item Name";
            akeq.FieldName = "SalesDetailItemName";
            akeq.Name = "akeq";
            akeq.Visible = true;
            akeq.VisibleIndex = 1;
            akeq.Width = 175;
            // 
            // aker
            // 
            aker.Caption = "SO No";
            aker.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            aker.FieldName = "SalesDetailSRnumber";
            aker.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            aker.ImageAlignment = System.Drawing.StringAlignment.Far;
            aker.Name = "aker";
            aker.Visible = true;
            aker.VisibleIndex = 2;
            // 
            // akes
            // 
            akes.Caption = "Qty";
            akes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akes.FieldName = "SalesDetailQuantity";
            akes.ImageAlignment = System.Drawing.StringAlignment.Far;
            akes.Name = "akes";
            akes.Visible = true;
            akes.VisibleIndex = 3;
            // 
            // aket
            // 
            aket.Caption = "Amount";
            aket.DisplayFormat.FormatString = "c2";
            aket.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            aket.FieldName = "SalesDetailAmount";
            aket.ImageAlignment = System.Drawing.StringAlignment.Far;
            aket.Name = "aket";
            aket.Visible = true;
            aket.VisibleIndex = 4;
            // 
            // akeu
            // 
            akeu.Caption = "Currency";
            akeu.ColumnEdit = akev;
            akeu.FieldName = "SalesCurrency";
            akeu.Name = "akeu";
            akeu.Visible = true;
            akeu.VisibleIndex = 5;
            // 
            // akev
            // 
            akev.AutoHeight = false;
            akev.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akev.DisplayMember = "MiscName";
            akev.Name = "akev";
            akev.NullText = "";
            akev.ValueMember = "MiscCode";
            // 
            // akew
            // 
            akew.Caption = "Status";
            akew.ColumnEdit = akex;
            akew.FieldName = "SalesCurrentStatusName";
            akew.Name = "akew";
            akew.Visible = true;
            akew.VisibleIndex = 6;
            // 
            // akex
            // 
            akex.AutoHeight = false;
            akex.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akex.DisplayMember = "MiscName";
            akex.Name = "akex";
            akex.NullText = "";
            akex.ValueMember = "MiscCode";
            // 
            // aken
            // 
            aken.DataSource = akcp;
            aken.Dock = System.Windows.Forms.DockStyle.Fill;
            grl1.LevelTemplate = akeo;
            grl1.RelationName = "SEOInventoryR";
            aken.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { grl1 });
            aken.Location = new System.Drawing.Point(0, 0);
            aken.MainView = akey;
            aken.Name = "aken";
            aken.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { akev, akex });
            aken.Size = new System.Drawing.Size(697, 367);
            aken.TabIndex = 0;
            aken.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akey, akeo });
            // 
            // akcp
            // 
            akcp.Table = ajzx.TaxDataR;
            // 
            // akey
            // 
            akey.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akez, akfa, akfb, akfc, akfd, akfe, akff });
            akey.GridControl = aken;
            akey.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailAmount", akfc, "SalesDetailCurrency") });
            akey.Name = "akey";
            akey.OptionsBehavior.Editable = false;
            akey.OptionsDetail.ShowDetailTabs = false;
            akey.PopupMenuShowing += gridView_PopupMenuShowing_GroupBy;
            // 
            // akez
            // 
            akez.Caption = "SO No.";
            akez.FieldName = "SalesDetailSRnumber";
            akez.Name = "akez";
            akez.Visible = true;
            akez.VisibleIndex = 0;
            akez.Width = 86;
            // 
            // akfa
            // 
            akfa.Caption = "SO Date";
            akfa.DisplayFormat.FormatString = "d";
            akfa.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            akfa.FieldName = "SalesDetailSRdate";
            akfa.Name = "akfa";
            akfa.Visible = true;
            akfa.VisibleIndex = 1;
            akfa.Width = 86;
            // 
            // akfb
            // 
            akfb.Caption = "Customer";
            akfb.FieldName = "SalesCustomerName";
            akfb.Name = "akfb";
            akfb.Visible = true;
            akfb.VisibleIndex = 2;
            akfb.Width = 135;
            // 
            // akfc
            // 
            akfc.Caption = "Amount";
            akfc.DisplayFormat.FormatString = "c2";
            akfc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfc.FieldName = "SalesDetailAmount";
            akfc.GroupFormat.FormatString = "c2";
            akfc.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfc.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfc.Name = "akfc";
            akfc.Visible = true;
            akfc.VisibleIndex = 3;
            akfc.Width = 72;
            // 
            // akfd
            // 
            akfd.Caption = "Brightfield";
            akfd.DisplayFormat.FormatString = "c";
            akfd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfd.FieldName = "SalesDetailItemCode";
            akfd.GroupFormat.FormatString = "c";
            akfd.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfd.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfd.Name = "akfd";
            akfd.Visible = true;
            akfd.VisibleIndex = 4;
            akfd.Width = 72;
            // 
            // akfe
            // 
            akfe.Caption = "Category";
            akfe.FieldName = "SalesDetailItemName";
            akfe.Name = "akfe";
            akfe.Visible = true;
            akfe.VisibleIndex = 5;
            akfe.Width = 72;
            // 
            // akff
            // 
            akff.Caption = "Salesman";
            akff.FieldName = "SalesEnteredBy";
            akff.Name = "akff";
            akff.Visible = true;
            akff.VisibleIndex = 6;
            akff.Width = 136;
            // 
            // ajvo
            // 
            ajvo.Table = ajzx.SalesDetail;
            // 
            // ajzg
            // 
            ajzg.Controls.Add(ajzh);
            ajzg.Controls.Add(ajzi);
            ajzg.Controls.Add(akbu);
            ajzg.Controls.Add(akco);
            ajzg.Controls.Add(akcz);
            ajzg.Controls.Add(akip);
            ajzg.Dock = System.Windows.Forms.DockStyle.Fill;
            ajzg.Location = new System.Drawing.Point(0, 0);
            ajzg.Name = "ajzg";
            ajzg.SelectedIndex = 0;
            ajzg.Size = new System.Drawing.Size(705, 448);
            ajzg.TabIndex = 0;
            ajzg.TabStop = false;
            ajzg.Click += pMToolBarFirst_RefreshToolbar;
            // 
            // ajzh
            // 
            ajzh.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ajzh.Controls.Add(ajzj);
            ajzh.Controls.Add(akcb);
            ajzh.Controls.Add(akcs);
            ajzh.Location = new System.Drawing.Point(4, 27);
            ajzh.Name = "ajzh";
            ajzh.Size = new System.Drawing.Size(697, 417);
            ajzh.TabIndex = 0;
            ajzh.Text = "Sales";
            ajzh.UseVisualStyleBackColor = true;
            // 
            // ajzj
            // 
            ajzj.Controls.Add(akkr);
            ajzj.Dock = System.Windows.Forms.DockStyle.Fill;
            ajzj.Location = new System.Drawing.Point(0, 0);
            ajzj.Name = "ajzj";
            ajzj.Size = new System.Drawing.Size(697, 417);
            ajzj.TabIndex = 0;
            // 
            // akkr
            // 
            akkr.Appearance.BackColor = System.Drawing.Color.Transparent;
            akkr.Appearance.Options.UseBackColor = true;
            akkr.Dock = System.Windows.Forms.DockStyle.Fill;
            akkr.Horizontal = false;
            akkr.Location = new System.Drawing.Point(0, 0);
            akkr.Name = "akkr";
            akkr.Panel1.Controls.Add(akjq);
            akkr.Panel1.Controls.Add(ajzl);
            akkr.Panel1.Controls.Add(akbz);
            akkr.Panel1.Controls.Add(akio);
            akkr.Panel1.Controls.Add(akcm);
            akkr.Panel1.Controls.Add(akcn);
            akkr.Panel1.Controls.Add(akbk);
            akkr.Panel1.Controls.Add(akdj);
            akkr.Panel1.Controls.Add(akby);
            akkr.Panel1.Controls.Add(ajzk);
            akkr.Panel1.Controls.Add(akbj);
            akkr.Panel1.Controls.Add(akdi);
            akkr.Panel1.Controls.Add(akcq);
            akkr.Panel1.Controls.Add(ajzm);
            akkr.Panel1.Controls.Add(ajzz);
            akkr.Panel1.Controls.Add(akdg);
            akkr.Panel1.Controls.Add(akcr);
            akkr.Panel1.Controls.Add(ajzn);
            akkr.Panel1.Controls.Add(checkBox1);
            akkr.Panel1.Controls.Add(akdh);
            akkr.Panel1.Controls.Add(akcv);
            akkr.Panel1.Controls.Add(ajzo);
            akkr.Panel1.Controls.Add(ajzq);
            akkr.Panel1.Controls.Add(akcx);
            akkr.Panel1.Controls.Add(akcy);
            akkr.Panel1.Controls.Add(ajzp);
            akkr.Panel1.Text = "Panel1";
            akkr.Panel2.Controls.Add(akks);
            akkr.Panel2.Text = "Panel2";
            akkr.Size = new System.Drawing.Size(697, 417);
            akkr.SplitterPosition = 160;
            akkr.TabIndex = 46;
            akkr.Text = "splitContainerControl1";
            // 
            // akjq
            // 
            akjq.DataSource = ajzt;
            akjq.DisplayMember = "SalesCurrency";
            akjq.Location = new System.Drawing.Point(127, 127);
            akjq.MaxLength = 15;
            akjq.Name = "akjq";
            akjq.Size = new System.Drawing.Size(128, 26);
            akjq.TabIndex = 60;
            akjq.ValueMember = "SalesCurrency";
            // 
            // ajzt
            // 
            ajzt.Table = ajzx.Sales;
            // 
            // ajzl
            // 
            ajzl.Location = new System.Drawing.Point(3, 8);
            ajzl.Name = "ajzl";
            ajzl.Size = new System.Drawing.Size(120, 20);
            ajzl.TabIndex = 4;
            ajzl.Text = "Invoice No :";
            ajzl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbz
            // 
            akbz.ForeColor = System.Drawing.Color.Red;
            akbz.Location = new System.Drawing.Point(556, 101);
            akbz.Name = "akbz";
            akbz.Size = new System.Drawing.Size(109, 20);
            akbz.TabIndex = 0;
            akbz.TabStop = false;
            akbz.Text = "Sales Hold";
            akbz.CheckedChanged += PrintCheck_CheckedChanged;
            akbz.Enter += CheckBox_Enter;
            akbz.KeyPress += CheckBox_KeyPress;
            akbz.Leave += CheckBox_Leave;
            akbz.MouseDown += CheckBox_MouseDown;
            // 
            // akio
            // 
            akio.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", ajzt, "SalesCustomerCode", true));
            akio.EnterMoveNextControl = true;
            akio.Location = new System.Drawing.Point(384, 9);
            akio.MinimumSize = new System.Drawing.Size(0, 24);
            akio.Name = "akio";
            akio.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            akio.Properties.AutoHeight = false;
            akio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akio.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            akio.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BuyerCode", "BuyerCode", 75, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BuyerName", "BuyerName", 175, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending) });
            akio.Properties.DataSource = ajzu;
            akio.Properties.DisplayMember = "BuyerName";
            akio.Properties.DropDownRows = 10;
            akio.Properties.NullText = "";
            akio.Properties.PopupWidth = 400;
            akio.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            akio.Properties.ShowFooter = false;
            akio.Properties.SortColumnIndex = 1;
            akio.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            akio.Properties.ValueMember = "BuyerCode";
            akio.Size = new System.Drawing.Size(245, 24);
            akio.TabIndex = 1;
            akio.Closed += Lookup_Closed;
            akio.EditValueChanged += lkupSearch_EditValueChanged;
            // 
            // ajzu
            // 
            ajzu.Sort = "BuyerCode ASC";
            ajzu.Table = ajzr.Buyer;
            // 
            // ajzr
            // 
            ajzr.DataSetName = "PelmeDex";
            ajzr.Locale = new System.Globalization.CultureInfo("en-US");
            ajzr.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // akcm
            // 
            akcm.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akcm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akcm.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            akcm.Image = (System.Drawing.Image)resources.GetObject("akcm.Image");
            akcm.Location = new System.Drawing.Point(635, 38);
            akcm.MaximumSize = new System.Drawing.Size(29, 24);
            akcm.MinimumSize = new System.Drawing.Size(0, 24);
            akcm.Name = "akcm";
            akcm.Size = new System.Drawing.Size(29, 24);
            akcm.TabIndex = 0;
            akcm.TabStop = false;
            akcm.UseVisualStyleBackColor = false;
            akcm.Click += ToggleList_Click;
            // 
            // akcn
            // 
            akcn.Location = new System.Drawing.Point(384, 68);
            akcn.Name = "akcn";
            akcn.Size = new System.Drawing.Size(281, 26);
            akcn.TabIndex = 42;
            akcn.Visible = false;
            // 
            // akbk
            // 
            akbk.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            akbk.Location = new System.Drawing.Point(127, 97);
            akbk.Name = "akbk";
            akbk.Size = new System.Drawing.Size(128, 26);
            akbk.TabIndex = 5;
            akbk.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            akbk.ValueChanged += OnDateValueChanged;
            akbk.DropDown += Control_Changed;
            akbk.KeyDown += Date_KeyDown;
            akbk.KeyPress += OnCustomerKeyPress;
            akbk.Leave += OnDateValueChanged;
            akbk.MouseDown += Date_MouseDown;
            // 
            // akdj
            // 
            akdj.Location = new System.Drawing.Point(3, 126);
            akdj.Name = "akdj";
            akdj.Size = new System.Drawing.Size(120, 20);
            akdj.TabIndex = 59;
            akdj.Text = "Currency :";
            akdj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akby
            // 
            akby.IntegralHeight = false;
            akby.ItemHeight = 18;
            akby.Location = new System.Drawing.Point(384, 68);
            akby.Name = "akby";
            akby.SelectionMode = System.Windows.Forms.SelectionMode.None;
            akby.Size = new System.Drawing.Size(281, 29);
            akby.TabIndex = 0;
            akby.TabStop = false;
            akby.UseTabStops = false;
            // 
            // ajzk
            // 
            ajzk.ContextMenuStrip = akkp;
            ajzk.DataSource = ajzt;
            ajzk.DisplayMember = "SalesNumber";
            ajzk.Location = new System.Drawing.Point(127, 8);
            ajzk.MaxLength = 15;
            ajzk.Name = "ajzk";
            ajzk.Size = new System.Drawing.Size(128, 26);
            ajzk.TabIndex = 0;
            ajzk.ValueMember = "SalesNumber";
            ajzk.SelectedIndexChanged += SaleId_Modified;
            ajzk.KeyPress += SaleId_KeyPress;
            ajzk.Validating += SaleId_Validating;
            // 
            // akkp
            // 
            akkp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { akku, akkt });
            akkp.Name = "akkp";
            akkp.Size = new System.Drawing.Size(227, 52);
            // 
            // akku
            // 
            akku.Name = "akku";
            akku.Size = new System.Drawing.Size(226, 24);
            akku.Text = "Replace Invoice Number ...";
            akku.Click += Action_Click;
            // 
            // akkt
            // 
            akkt.Name = "akkt";
            akkt.Size = new System.Drawing.Size(226, 24);
            akkt.Text = "View Sales Order";
            akkt.Click += MissingNo;
            // 
            // akbj
            // 
            akbj.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            akbj.Location = new System.Drawing.Point(127, 38);
            akbj.Name = "akbj";
            akbj.Size = new System.Drawing.Size(128, 26);
            akbj.TabIndex = 2;
            akbj.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            akbj.ValueChanged += OnDateValueChanged;
            akbj.DropDown += Control_Changed;
            akbj.KeyDown += DateValue_KeyDown;
            akbj.KeyPress += OnCustomerKeyPress;
            akbj.MouseDown += Date_MouseDown;
            // 
            // akdi
            // 
            akdi.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akdi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akdi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akdi.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            akdi.Image = (System.Drawing.Image)resources.GetObject("akdi.Image");
            akdi.Location = new System.Drawing.Point(635, 8);
            akdi.MaximumSize = new System.Drawing.Size(29, 24);
            akdi.MinimumSize = new System.Drawing.Size(0, 24);
            akdi.Name = "akdi";
            akdi.Size = new System.Drawing.Size(29, 24);
            akdi.TabIndex = 58;
            akdi.TabStop = false;
            akdi.UseVisualStyleBackColor = false;
            akdi.Click += tbxReceiptNo_Leave;
            // 
            // akcq
            // 
            akcq.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            akcq.Location = new System.Drawing.Point(259, 69);
            akcq.Name = "akcq";
            akcq.Size = new System.Drawing.Size(122, 26);
            akcq.TabIndex = 4;
            akcq.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            akcq.ValueChanged += OnDateValueChanged;
            akcq.DropDown += Control_Changed;
            akcq.KeyDown += DateValue_KeyDown;
            akcq.KeyPress += OnCustomerKeyPress;
            akcq.MouseDown += Date_MouseDown;
            // 
            // ajzm
            // 
            ajzm.Location = new System.Drawing.Point(3, 39);
            ajzm.Name = "ajzm";
            ajzm.Size = new System.Drawing.Size(120, 20);
            ajzm.TabIndex = 5;
            ajzm.Text = "Invoice Date :";
            ajzm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ajzz
            // 
            ajzz.DataBindings.Add(new System.Windows.Forms.Binding("Checked", ajzt, "SalesUseRate", true));
            ajzz.Location = new System.Drawing.Point(413, 101);
            ajzz.Name = "ajzz";
            ajzz.Size = new System.Drawing.Size(133, 20);
            ajzz.TabIndex = 0;
            ajzz.TabStop = false;
            ajzz.Text = "Permanent";
            ajzz.CheckedChanged += CheckBox_CheckedChanged;
            ajzz.Enter += CheckBox_Enter;
            ajzz.KeyPress += CheckBox_KeyPress;
            ajzz.Leave += CheckBox_Leave;
            ajzz.MouseDown += CheckBox_MouseDown;
            // 
            // akdg
            // 
            akdg.Checked = true;
            akdg.CheckState = System.Windows.Forms.CheckState.Checked;
            akdg.Location = new System.Drawing.Point(510, 41);
            akdg.Name = "akdg";
            akdg.Size = new System.Drawing.Size(119, 20);
            akdg.TabIndex = 49;
            akdg.TabStop = false;
            akdg.Text = "a";
            // 
            // akcr
            // 
            akcr.Location = new System.Drawing.Point(259, 45);
            akcr.Name = "akcr";
            akcr.Size = new System.Drawing.Size(123, 20);
            akcr.TabIndex = 44;
            akcr.Text = "Due Date :";
            akcr.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ajzn
            // 
            ajzn.Location = new System.Drawing.Point(3, 68);
            ajzn.Name = "ajzn";
            ajzn.Size = new System.Drawing.Size(120, 20);
            ajzn.TabIndex = 6;
            ajzn.Text = "Invoice To :";
            ajzn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", ajzt, "SalesTax", true));
            checkBox1.Location = new System.Drawing.Point(265, 100);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(142, 20);
            checkBox1.TabIndex = 0;
            checkBox1.TabStop = false;
            checkBox1.Text = "Gross includes Tax";
            checkBox1.CheckedChanged += CheckBox_CheckedChanged;
            checkBox1.Enter += CheckBox_Enter;
            checkBox1.KeyPress += CheckBox_KeyPress;
            checkBox1.Leave += CheckBox_Leave;
            checkBox1.MouseDown += CheckBox_MouseDown;
            // 
            // akdh
            // 
            akdh.Checked = true;
            akdh.CheckState = System.Windows.Forms.CheckState.Checked;
            akdh.Location = new System.Drawing.Point(384, 41);
            akdh.Name = "akdh";
            akdh.Size = new System.Drawing.Size(120, 20);
            akdh.TabIndex = 48;
            akdh.TabStop = false;
            akdh.Text = "Confirmed";
            // 
            // akcv
            // 
            akcv.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akcv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akcv.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            akcv.Image = (System.Drawing.Image)resources.GetObject("akcv.Image");
            akcv.Location = new System.Drawing.Point(229, 68);
            akcv.MinimumSize = new System.Drawing.Size(0, 24);
            akcv.Name = "akcv";
            akcv.Size = new System.Drawing.Size(26, 24);
            akcv.TabIndex = 45;
            akcv.TabStop = false;
            akcv.UseVisualStyleBackColor = false;
            akcv.Click += NewDocument_Click;
            // 
            // ajzo
            // 
            ajzo.Location = new System.Drawing.Point(289, 8);
            ajzo.Name = "ajzo";
            ajzo.Size = new System.Drawing.Size(90, 20);
            ajzo.TabIndex = 7;
            ajzo.Text = "Reference :";
            ajzo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ajzq
            // 
            ajzq.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesBuyerReferenceNo", true));
            ajzq.Location = new System.Drawing.Point(126, 68);
            ajzq.Name = "ajzq";
            ajzq.Size = new System.Drawing.Size(99, 26);
            ajzq.TabIndex = 3;
            ajzq.KeyDown += MemoText_KeyDown;
            ajzq.KeyPress += MemoText_KeyPress;
            // 
            // akcx
            // 
            akcx.BackColor = System.Drawing.Color.Transparent;
            akcx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akcx.Location = new System.Drawing.Point(286, 126);
            akcx.Name = "akcx";
            akcx.Size = new System.Drawing.Size(95, 20);
            akcx.TabIndex = 47;
            akcx.Text = "Remark :";
            akcx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akcy
            // 
            akcy.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesComment", true));
            akcy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akcy.Location = new System.Drawing.Point(384, 125);
            akcy.Multiline = true;
            akcy.Name = "akcy";
            akcy.Size = new System.Drawing.Size(281, 24);
            akcy.TabIndex = 46;
            akcy.Text = "Comments";
            akcy.KeyDown += TextBox_KeyDown;
            akcy.KeyPress += TextBox_KeyPress;
            // 
            // ajzp
            // 
            ajzp.Location = new System.Drawing.Point(3, 98);
            ajzp.Name = "ajzp";
            ajzp.Size = new System.Drawing.Size(120, 20);
            ajzp.TabIndex = 9;
            ajzp.Text = "Invoice Ship To :";
            ajzp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akks
            // 
            akks.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            akks.Dock = System.Windows.Forms.DockStyle.Fill;
            akks.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            akks.Horizontal = false;
            akks.Location = new System.Drawing.Point(0, 0);
            akks.Name = "akks";
            akks.Panel1.Controls.Add(akgg);
            akks.Panel1.Text = "Panel1";
            akks.Panel2.Controls.Add(akge);
            akks.Panel2.Controls.Add(akfy);
            akks.Panel2.Controls.Add(akbm);
            akks.Panel2.Controls.Add(akfz);
            akks.Panel2.Controls.Add(akbn);
            akks.Panel2.Controls.Add(akga);
            akks.Panel2.Controls.Add(akgf);
            akks.Panel2.Controls.Add(akgb);
            akks.Panel2.Controls.Add(akgd);
            akks.Panel2.Controls.Add(akgc);
            akks.Panel2.Text = "Panel2";
            akks.Size = new System.Drawing.Size(697, 251);
            akks.SplitterPosition = 60;
            akks.TabIndex = 0;
            akks.Text = "splitContainerControl2";
            // 
            // akgg
            // 
            akgg.Dock = System.Windows.Forms.DockStyle.Fill;
            akgg.Location = new System.Drawing.Point(0, 0);
            akgg.Name = "akgg";
            akgg.SelectedTabPage = xtraTabPage1;
            akgg.Size = new System.Drawing.Size(697, 185);
            akgg.TabIndex = 44;
            akgg.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, akhj });
            akgg.TabStop = false;
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(akgh);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(690, 153);
            xtraTabPage1.Text = "Normal";
            // 
            // akgh
            // 
            akgh.DataSource = ajvo;
            akgh.Dock = System.Windows.Forms.DockStyle.Fill;
            akgh.Location = new System.Drawing.Point(0, 0);
            akgh.MainView = akgi;
            akgh.Name = "akgh";
            akgh.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { akgk, akgo, akgs, akgq, akgm, akgv, akgx, akhd, akhf, akhb, akhi, akhh, akgz });
            akgh.Size = new System.Drawing.Size(690, 153);
            akgh.TabIndex = 0;
            akgh.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akgi });
            // 
            // akgi
            // 
            akgi.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akgj, akgl, akgn, akgp, akgr, akgt, akgu, akgw, akgy, akha, akhc, akhe, akhg });
            akgi.GridControl = akgh;
            akgi.Name = "akgi";
            akgi.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            akgi.OptionsFilter.AllowFilterEditor = false;
            akgi.OptionsNavigation.EnterMoveNextColumn = true;
            akgi.OptionsSelection.EnableAppearanceFocusedRow = false;
            akgi.OptionsView.RowAutoHeight = true;
            akgi.OptionsView.ShowFooter = true;
            akgi.OptionsView.ShowGroupPanel = false;
            akgi.CustomDrawCell += GridView1_CustomDrawCell;
            akgi.PopupMenuShowing += gridView_PopupMenuShowing;
            // 
            // akgj
            // 
            akgj.Caption = "Item Code";
            akgj.FieldName = "SalesDetailItemCode";
            akgj.Name = "akgj";
            akgj.OptionsColumn.AllowEdit = false;
            akgj.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgj.OptionsFilter.AllowFilter = false;
            akgj.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            akgj.Visible = true;
            akgj.VisibleIndex = 0;
            akgj.Width = 111;
            // 
            // akgl
            // 
            akgl.Caption = "Description";
            akgl.ColumnEdit = akgm;
            akgl.FieldName = "SalesDetailItemName";
            akgl.Name = "akgl";
            akgl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgl.OptionsFilter.AllowFilter = false;
            akgl.Visible = true;
            akgl.VisibleIndex = 1;
            akgl.Width = 212;
            // 
            // akgm
            // 
            akgm.AutoHeight = false;
            akgm.Name = "akgm";
            akgm.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akgn
            // 
            akgn.Caption = "Quantity";
            akgn.ColumnEdit = akgo;
            akgn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akgn.FieldName = "SalesDetailQuantity";
            akgn.ImageAlignment = System.Drawing.StringAlignment.Far;
            akgn.Name = "akgn";
            akgn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgn.OptionsFilter.AllowFilter = false;
            akgn.Visible = true;
            akgn.VisibleIndex = 2;
            akgn.Width = 57;
            // 
            // akgo
            // 
            akgo.AutoHeight = false;
            akgo.Name = "akgo";
            akgo.EditValueChanged += TaxCheckChange;
            akgo.DoubleClick += ShowRowDetails;
            akgo.KeyPress += grid_trackLot_KeyPress;
            akgo.Leave += GridView1_CellValueChanged;
            // 
            // akgp
            // 
            akgp.Caption = "Unit";
            akgp.ColumnEdit = akgq;
            akgp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akgp.FieldName = "SalesDetailUnitQuantity";
            akgp.ImageAlignment = System.Drawing.StringAlignment.Far;
            akgp.Name = "akgp";
            akgp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgp.OptionsFilter.AllowFilter = false;
            akgp.Visible = true;
            akgp.VisibleIndex = 3;
            akgp.Width = 58;
            // 
            // akgq
            // 
            akgq.AutoHeight = false;
            akgq.Name = "akgq";
            akgq.EditValueChanged += TaxCheckChange;
            akgq.DoubleClick += gridTrackCatalog_GotFocus;
            akgq.KeyPress += grid_trackLot_KeyPress;
            akgq.Leave += GridView1_CellValueChanging;
            // 
            // akgr
            // 
            akgr.Caption = "Unit Price";
            akgr.ColumnEdit = akgs;
            akgr.DisplayFormat.FormatString = "c2";
            akgr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akgr.FieldName = "SalesDetailUnitPrice";
            akgr.ImageAlignment = System.Drawing.StringAlignment.Far;
            akgr.Name = "akgr";
            akgr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgr.OptionsFilter.AllowFilter = false;
            akgr.Visible = true;
            akgr.VisibleIndex = 4;
            akgr.Width = 91;
            // 
            // akgs
            // 
            akgs.AutoHeight = false;
            akgs.Name = "akgs";
            akgs.EditValueChanged += TaxCheckChange;
            akgs.DoubleClick += gridTrackCatalog_GotFocus;
            akgs.KeyPress += grid_trackLot_KeyPress;
            akgs.Leave += gridColPriceDiscount_CellValueChanging;
            // 
            // akgt
            // 
            akgt.Caption = "Total";
            akgt.DisplayFormat.FormatString = "c2";
            akgt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akgt.FieldName = "SalesDetailAmount";
            akgt.ImageAlignment = System.Drawing.StringAlignment.Far;
            akgt.Name = "akgt";
            akgt.OptionsColumn.AllowEdit = false;
            akgt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgt.OptionsFilter.AllowFilter = false;
            akgt.SummaryItem.DisplayFormat = "c2";
            akgt.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            akgt.Visible = true;
            akgt.VisibleIndex = 5;
            akgt.Width = 100;
            // 
            // akgu
            // 
            akgu.Caption = "Disc %";
            akgu.ColumnEdit = akgv;
            akgu.DisplayFormat.FormatString = "c2";
            akgu.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akgu.FieldName = "SalesDetailUnitFactor";
            akgu.ImageAlignment = System.Drawing.StringAlignment.Far;
            akgu.Name = "akgu";
            akgu.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgu.OptionsFilter.AllowFilter = false;
            // 
            // akgv
            // 
            akgv.AutoHeight = false;
            akgv.Name = "akgv";
            akgv.EditValueChanged += TaxCheckChange;
            akgv.DoubleClick += gridTrackCatalog_GotFocus;
            akgv.KeyPress += grid_trackLot_KeyPress;
            akgv.Leave += gridColPic_CellValueChanging;
            // 
            // akgw
            // 
            akgw.Caption = "Disc Value";
            akgw.ColumnEdit = akgx;
            akgw.DisplayFormat.FormatString = "c2";
            akgw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akgw.FieldName = "SalesDetailUnitFactorTaxed";
            akgw.ImageAlignment = System.Drawing.StringAlignment.Far;
            akgw.Name = "akgw";
            akgw.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgw.OptionsFilter.AllowFilter = false;
            // 
            // akgx
            // 
            akgx.AutoHeight = false;
            akgx.Name = "akgx";
            akgx.EditValueChanged += TaxCheckChange;
            akgx.DoubleClick += gridTrackCatalog_GotFocus;
            akgx.KeyPress += grid_trackLot_KeyPress;
            akgx.Leave += MainAmountCell_Changed;
            // 
            // akgy
            // 
            akgy.Caption = "SRN";
            akgy.FieldName = "SalesDetailSRnumber";
            akgy.Name = "akgy";
            akgy.OptionsColumn.AllowEdit = false;
            akgy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akgy.OptionsFilter.AllowFilter = false;
            // 
            // akha
            // 
            akha.Caption = "Disc";
            akha.ColumnEdit = akhb;
            akha.FieldName = "SalesDetailLocationCode";
            akha.Name = "akha";
            akha.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akha.OptionsFilter.AllowFilter = false;
            // 
            // akhb
            // 
            akhb.AutoHeight = false;
            akhb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akhb.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscSub", "MiscSub"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Col_0", 30, "Item Disc") });
            akhb.DisplayMember = "Col_0";
            akhb.Name = "akhb";
            akhb.ValueMember = "MiscSub";
            akhb.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akhc
            // 
            akhc.Caption = "Unit Cost";
            akhc.ColumnEdit = akhd;
            akhc.DisplayFormat.FormatString = "c2";
            akhc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akhc.FieldName = "SalesDetailUnitCost";
            akhc.ImageAlignment = System.Drawing.StringAlignment.Far;
            akhc.Name = "akhc";
            akhc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhc.OptionsFilter.AllowFilter = false;
            // 
            // akhd
            // 
            akhd.AutoHeight = false;
            akhd.Name = "akhd";
            akhd.EditValueChanged += TaxCheckChange;
            akhd.DoubleClick += gridTrackCatalog_GotFocus;
            akhd.KeyPress += grid_trackLot_KeyPress;
            akhd.Leave += MainValueCell_Changed;
            // 
            // akhe
            // 
            akhe.Caption = "Margin";
            akhe.ColumnEdit = akhf;
            akhe.DisplayFormat.FormatString = "c2";
            akhe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akhe.FieldName = "SalesDetailUnitMargin";
            akhe.ImageAlignment = System.Drawing.StringAlignment.Far;
            akhe.Name = "akhe";
            akhe.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhe.OptionsFilter.AllowFilter = false;
            // 
            // akhf
            // 
            akhf.AutoHeight = false;
            akhf.Name = "akhf";
            akhf.ReadOnly = true;
            akhf.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akhg
            // 
            akhg.Caption = "Tax";
            akhg.ColumnEdit = akhh;
            akhg.FieldName = "SalesDetailWithTax";
            akhg.Name = "akhg";
            akhg.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhg.OptionsFilter.AllowFilter = false;
            // 
            // akhh
            // 
            akhh.AutoHeight = false;
            akhh.Name = "akhh";
            akhh.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akgk
            // 
            akgk.AutoHeight = false;
            akgk.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akgk.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            akgk.Name = "akgk";
            akgk.ValidateOnEnterKey = true;
            // 
            // akhi
            // 
            akhi.AutoHeight = false;
            akhi.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akhi.Name = "akhi";
            akhi.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            // 
            // akgz
            // 
            akgz.AutoHeight = false;
            akgz.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            akgz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akgz.Name = "akgz";
            // 
            // akhj
            // 
            akhj.Controls.Add(akhk);
            akhj.Name = "akhj";
            akhj.Size = new System.Drawing.Size(690, 153);
            akhj.Text = "Goods";
            // 
            // akhk
            // 
            akhk.DataSource = ajvo;
            akhk.Dock = System.Windows.Forms.DockStyle.Fill;
            akhk.Location = new System.Drawing.Point(0, 0);
            akhk.MainView = akhl;
            akhk.Name = "akhk";
            akhk.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { akho, akhq, akhw, akhy, akhu, akin, akif, akhs, akih, akia, TextQuantityBac, akij, akim, akid });
            akhk.Size = new System.Drawing.Size(690, 153);
            akhk.TabIndex = 1;
            akhk.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akhl });
            // 
            // akhl
            // 
            akhl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akhm, akhn, akhp, akhr, akht, akhv, akhx, akhz, akib, akic, akie, akig, akii, akik, akil });
            akhl.GridControl = akhk;
            akhl.Name = "akhl";
            akhl.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
            akhl.OptionsFilter.AllowFilterEditor = false;
            akhl.OptionsNavigation.EnterMoveNextColumn = true;
            akhl.OptionsSelection.EnableAppearanceFocusedRow = false;
            akhl.OptionsView.ColumnAutoWidth = false;
            akhl.OptionsView.RowAutoHeight = true;
            akhl.OptionsView.ShowGroupPanel = false;
            akhl.PopupMenuShowing += gridView_PopupMenuShowing;
            // 
            // akhm
            // 
            akhm.Caption = "Item Code";
            akhm.FieldName = "SalesDetailItemCode";
            akhm.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            akhm.Name = "akhm";
            akhm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhm.OptionsColumn.ReadOnly = true;
            akhm.OptionsFilter.AllowFilter = false;
            akhm.Visible = true;
            akhm.VisibleIndex = 0;
            akhm.Width = 111;
            // 
            // akhn
            // 
            akhn.Caption = "Quantity";
            akhn.ColumnEdit = akho;
            akhn.DisplayFormat.FormatString = "c2";
            akhn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akhn.FieldName = "SalesDetailQuantity";
            akhn.ImageAlignment = System.Drawing.StringAlignment.Far;
            akhn.Name = "akhn";
            akhn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhn.OptionsFilter.AllowFilter = false;
            akhn.Visible = true;
            akhn.VisibleIndex = 1;
            // 
            // akho
            // 
            akho.AutoHeight = false;
            akho.Name = "akho";
            akho.EditValueChanged += TaxCheckChange;
            akho.DoubleClick += gridTrackCatalog_GotFocus;
            akho.KeyPress += grid_trackLot_KeyPress;
            akho.Leave += PercentCell_Changed;
            // 
            // akhp
            // 
            akhp.Caption = "Unit Price";
            akhp.ColumnEdit = akhq;
            akhp.DisplayFormat.FormatString = "c2";
            akhp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akhp.FieldName = "SalesDetailUnitPrice";
            akhp.ImageAlignment = System.Drawing.StringAlignment.Far;
            akhp.Name = "akhp";
            akhp.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhp.OptionsFilter.AllowFilter = false;
            akhp.Visible = true;
            akhp.VisibleIndex = 2;
            // 
            // akhq
            // 
            akhq.AutoHeight = false;
            akhq.Name = "akhq";
            akhq.EditValueChanged += TaxCheckChange;
            akhq.DoubleClick += gridTrackCatalog_GotFocus;
            akhq.KeyPress += grid_trackLot_KeyPress;
            akhq.Leave += DetailAmountCell_Changed;
            // 
            // akhr
            // 
            akhr.Caption = "Total";
            akhr.FieldName = "SalesDetailAmount";
            akhr.Name = "akhr";
            akhr.OptionsColumn.AllowEdit = false;
            akhr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhr.OptionsFilter.AllowFilter = false;
            akhr.Visible = true;
            akhr.VisibleIndex = 3;
            // 
            // akht
            // 
            akht.Caption = "Disc";
            akht.ColumnEdit = akhu;
            akht.FieldName = "SalesDetailLocationCode";
            akht.Name = "akht";
            akht.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akht.OptionsFilter.AllowFilter = false;
            akht.Visible = true;
            akht.VisibleIndex = 4;
            // 
            // akhu
            // 
            akhu.AutoHeight = false;
            akhu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akhu.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscSub", "MiscSub"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Col_0", 30, "Item Disc") });
            akhu.DisplayMember = "Col_0";
            akhu.Name = "akhu";
            akhu.ValueMember = "MiscSub";
            akhu.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akhv
            // 
            akhv.Caption = "Unit Cost";
            akhv.ColumnEdit = akhw;
            akhv.DisplayFormat.FormatString = "c2";
            akhv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akhv.FieldName = "SalesDetailUnitCost";
            akhv.ImageAlignment = System.Drawing.StringAlignment.Far;
            akhv.Name = "akhv";
            akhv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhv.OptionsFilter.AllowFilter = false;
            akhv.Visible = true;
            akhv.VisibleIndex = 5;
            // 
            // akhw
            // 
            akhw.AutoHeight = false;
            akhw.Name = "akhw";
            akhw.EditValueChanged += TaxCheckChange;
            akhw.DoubleClick += gridTrackCatalog_GotFocus;
            akhw.KeyPress += grid_trackLot_KeyPress;
            akhw.Leave += DetailValueCell_Changed;
            // 
            // akhx
            // 
            akhx.Caption = "Margin";
            akhx.ColumnEdit = akhy;
            akhx.DisplayFormat.FormatString = "c2";
            akhx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akhx.FieldName = "SalesDetailUnitMargin";
            akhx.ImageAlignment = System.Drawing.StringAlignment.Far;
            akhx.Name = "akhx";
            akhx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhx.OptionsColumn.ReadOnly = true;
            akhx.OptionsFilter.AllowFilter = false;
            akhx.Visible = true;
            akhx.VisibleIndex = 6;
            // 
            // akhy
            // 
            akhy.AutoHeight = false;
            akhy.Name = "akhy";
            akhy.ReadOnly = true;
            akhy.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akhz
            // 
            akhz.Caption = "Tax (%)";
            akhz.ColumnEdit = akia;
            akhz.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akhz.FieldName = "SalesDetailTaxRateF";
            akhz.Name = "akhz";
            akhz.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akhz.OptionsColumn.ReadOnly = true;
            akhz.OptionsFilter.AllowFilter = false;
            akhz.Visible = true;
            akhz.VisibleIndex = 7;
            // 
            // akia
            // 
            akia.AutoHeight = false;
            akia.Name = "akia";
            akia.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akib
            // 
            akib.Caption = "Tax Value";
            akib.ColumnEdit = TextQuantityBac;
            akib.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akib.FieldName = "SalesDetailRecord1";
            akib.Name = "akib";
            akib.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akib.OptionsColumn.ReadOnly = true;
            akib.OptionsFilter.AllowFilter = false;
            akib.Visible = true;
            akib.VisibleIndex = 8;
            // 
            // TextQuantityBac
            // 
            TextQuantityBac.AutoHeight = false;
            TextQuantityBac.Name = "TextQuantityBac";
            TextQuantityBac.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akic
            // 
            akic.Caption = "SRN";
            akic.ColumnEdit = akid;
            akic.FieldName = "SalesDetailSRnumber";
            akic.Name = "akic";
            akic.OptionsFilter.AllowFilter = false;
            akic.Visible = true;
            akic.VisibleIndex = 9;
            // 
            // akid
            // 
            akid.AutoHeight = false;
            akid.Name = "akid";
            akid.EditValueChanged += VATCheckChange;
            akid.DoubleClick += gridTrackCatalog_GotFocus;
            akid.KeyPress += RowKeyPress;
            // 
            // akie
            // 
            akie.Caption = "Description";
            akie.ColumnEdit = akif;
            akie.FieldName = "SalesDetailItemName";
            akie.Name = "akie";
            akie.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akie.OptionsFilter.AllowFilter = false;
            akie.Visible = true;
            akie.VisibleIndex = 10;
            // 
            // akif
            // 
            akif.AutoHeight = false;
            akif.Name = "akif";
            akif.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akig
            // 
            akig.Caption = "Unit";
            akig.ColumnEdit = akih;
            akig.FieldName = "SalesDetailUOMcode";
            akig.Name = "akig";
            akig.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akig.OptionsFilter.AllowFilter = false;
            akig.Visible = true;
            akig.VisibleIndex = 11;
            // 
            // akih
            // 
            akih.AutoHeight = false;
            akih.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akih.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscSub", "MiscSub"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Col_0", 30, "Item Disc") });
            akih.DisplayMember = "Col_0";
            akih.Name = "akih";
            akih.NullText = "";
            akih.ValueMember = "MiscSub";
            akih.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akii
            // 
            akii.Caption = "Rate";
            akii.ColumnEdit = akij;
            akii.FieldName = "SalesDetailUnitRate";
            akii.Name = "akii";
            akii.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            akii.OptionsFilter.AllowFilter = false;
            akii.Visible = true;
            akii.VisibleIndex = 12;
            // 
            // akij
            // 
            akij.AutoHeight = false;
            akij.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akij.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscSub", "MiscSub"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Col_0", 30, "Item Disc") });
            akij.DisplayMember = "Col_0";
            akij.Name = "akij";
            akij.NullText = "";
            akij.ValueMember = "MiscSub";
            akij.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akik
            // 
            akik.Caption = "Pack";
            akik.FieldName = "SalesDetailPack";
            akik.Name = "akik";
            akik.OptionsColumn.AllowEdit = false;
            akik.OptionsFilter.AllowFilter = false;
            akik.Visible = true;
            akik.VisibleIndex = 13;
            // 
            // akil
            // 
            akil.Caption = "Year";
            akil.ColumnEdit = akim;
            akil.FieldName = "SalesDetailYear";
            akil.Name = "akil";
            akil.OptionsFilter.AllowFilter = false;
            akil.Visible = true;
            akil.VisibleIndex = 14;
            // 
            // akim
            // 
            akim.AutoHeight = false;
            akim.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akim.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscSub", "MiscSub"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Col_0", "Col_0") });
            akim.DisplayMember = "Col_0";
            akim.Name = "akim";
            akim.NullText = "";
            akim.ValueMember = "MiscSub";
            akim.DoubleClick += gridTrackCatalog_GotFocus;
            // 
            // akin
            // 
            akin.AutoHeight = false;
            akin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akin.Name = "akin";
            akin.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            // 
            // akhs
            // 
            akhs.AutoHeight = false;
            akhs.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akhs.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            akhs.Name = "akhs";
            // 
            // akge
            // 
            akge.BackColor = System.Drawing.SystemColors.Highlight;
            akge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akge.ForeColor = System.Drawing.SystemColors.HighlightText;
            akge.Location = new System.Drawing.Point(13, 7);
            akge.Name = "akge";
            akge.Size = new System.Drawing.Size(95, 23);
            akge.TabIndex = 30;
            akge.Text = "Quantity";
            akge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // akfy
            // 
            akfy.BackColor = System.Drawing.Color.Black;
            akfy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akfy.Font = new System.Drawing.Font("Tahoma", 10F);
            akfy.ForeColor = System.Drawing.Color.LawnGreen;
            akfy.Location = new System.Drawing.Point(298, 30);
            akfy.Name = "akfy";
            akfy.Size = new System.Drawing.Size(122, 23);
            akfy.TabIndex = 36;
            akfy.Text = "0.00";
            akfy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbm
            // 
            akbm.BackColor = System.Drawing.Color.Transparent;
            akbm.Location = new System.Drawing.Point(433, 14);
            akbm.Name = "akbm";
            akbm.Size = new System.Drawing.Size(95, 20);
            akbm.TabIndex = 28;
            akbm.TabStop = false;
            akbm.Text = "Tax";
            akbm.UseVisualStyleBackColor = false;
            // 
            // akfz
            // 
            akfz.BackColor = System.Drawing.SystemColors.Info;
            akfz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akfz.ForeColor = System.Drawing.SystemColors.InfoText;
            akfz.Location = new System.Drawing.Point(108, 30);
            akfz.Name = "akfz";
            akfz.Size = new System.Drawing.Size(95, 23);
            akfz.TabIndex = 35;
            akfz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbn
            // 
            akbn.DisplayMember = "TaxName";
            akbn.DropDownWidth = 300;
            akbn.ForeColor = System.Drawing.Color.Blue;
            akbn.Location = new System.Drawing.Point(535, 9);
            akbn.Name = "akbn";
            akbn.Size = new System.Drawing.Size(135, 26);
            akbn.TabIndex = 0;
            akbn.TabStop = false;
            akbn.ValueMember = "TaxCode";
            // 
            // akga
            // 
            akga.BackColor = System.Drawing.SystemColors.Info;
            akga.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akga.ForeColor = System.Drawing.SystemColors.InfoText;
            akga.Location = new System.Drawing.Point(13, 30);
            akga.Name = "akga";
            akga.Size = new System.Drawing.Size(95, 23);
            akga.TabIndex = 34;
            akga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akgf
            // 
            akgf.BackColor = System.Drawing.SystemColors.Highlight;
            akgf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akgf.ForeColor = System.Drawing.SystemColors.HighlightText;
            akgf.Location = new System.Drawing.Point(203, 7);
            akgf.Name = "akgf";
            akgf.Size = new System.Drawing.Size(95, 23);
            akgf.TabIndex = 29;
            akgf.Text = "UnitPrice";
            akgf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // akgb
            // 
            akgb.BackColor = System.Drawing.SystemColors.Info;
            akgb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akgb.ForeColor = System.Drawing.SystemColors.InfoText;
            akgb.Location = new System.Drawing.Point(203, 30);
            akgb.Name = "akgb";
            akgb.Size = new System.Drawing.Size(95, 23);
            akgb.TabIndex = 33;
            akgb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akgd
            // 
            akgd.BackColor = System.Drawing.SystemColors.Highlight;
            akgd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akgd.ForeColor = System.Drawing.SystemColors.HighlightText;
            akgd.Location = new System.Drawing.Point(108, 7);
            akgd.Name = "akgd";
            akgd.Size = new System.Drawing.Size(95, 23);
            akgd.TabIndex = 31;
            akgd.Text = "Discount";
            akgd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // akgc
            // 
            akgc.BackColor = System.Drawing.SystemColors.Highlight;
            akgc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            akgc.ForeColor = System.Drawing.SystemColors.HighlightText;
            akgc.Location = new System.Drawing.Point(298, 7);
            akgc.Name = "akgc";
            akgc.Size = new System.Drawing.Size(122, 23);
            akgc.TabIndex = 32;
            akgc.Text = "Amount";
            akgc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // akcb
            // 
            akcb.Controls.Add(akjw);
            akcb.Controls.Add(akcc);
            akcb.Dock = System.Windows.Forms.DockStyle.Fill;
            akcb.Location = new System.Drawing.Point(0, 0);
            akcb.Name = "akcb";
            akcb.Size = new System.Drawing.Size(697, 417);
            akcb.TabIndex = 1;
            // 
            // akjw
            // 
            akjw.DataSource = akbo;
            akjw.Location = new System.Drawing.Point(21, 112);
            akjw.MainView = akjx;
            akjw.Name = "akjw";
            akjw.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { akkb, akjz });
            akjw.Size = new System.Drawing.Size(632, 285);
            akjw.TabIndex = 8;
            akjw.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akjx });
            // 
            // akbo
            // 
            akbo.AllowNew = false;
            akbo.Table = ajzx.InventorySerial;
            // 
            // akjx
            // 
            akjx.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akjy, akka, akkc });
            akjx.GridControl = akjw;
            akjx.Name = "akjx";
            akjx.NewItemRowText = "Add Serial Number";
            akjx.OptionsNavigation.AutoFocusNewRow = true;
            akjx.OptionsNavigation.EnterMoveNextColumn = true;
            akjx.OptionsSelection.EnableAppearanceFocusedRow = false;
            akjx.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            akjx.OptionsView.ShowGroupPanel = false;
            // 
            // akjy
            // 
            akjy.Caption = "Serial";
            akjy.ColumnEdit = akjz;
            akjy.FieldName = "InventorySerialNumber";
            akjy.Name = "akjy";
            akjy.Visible = true;
            akjy.VisibleIndex = 0;
            // 
            // akjz
            // 
            akjz.AutoHeight = false;
            akjz.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akjz.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("InventorySerialNumber", "InventorySerialNumber") });
            akjz.DataSource = akjv;
            akjz.DisplayMember = "InventorySerialNumber";
            akjz.Name = "akjz";
            akjz.NullText = "";
            akjz.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            akjz.ShowHeader = false;
            akjz.ValueMember = "InventorySerialNumber";
            akjz.EditValueChanged += VATCheckChange;
            akjz.Enter += gvSerialNo_CellValueChanged;
            akjz.Leave += gvSerialNo_LostFocus;
            // 
            // akjv
            // 
            akjv.Sort = "InventorySerialNumber ASC";
            akjv.Table = ajzx.InventorySerial1;
            // 
            // akka
            // 
            akka.Caption = "Item N";
            akka.ColumnEdit = akkb;
            akka.FieldName = "SalesDetailItemCode";
            akka.Name = "akka";
            akka.OptionsColumn.AllowFocus = false;
            akka.OptionsColumn.ReadOnly = true;
            akka.Visible = true;
            akka.VisibleIndex = 1;
            // 
            // akkb
            // 
            akkb.AutoHeight = false;
            akkb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akkb.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SalesDetailItemCode", "SalesDetailItemCode"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SalesDetailItemName", 50, "SalesDetailItemName") });
            akkb.DisplayMember = "SalesDetailItemName";
            akkb.Name = "akkb";
            akkb.NullText = "";
            akkb.ValueMember = "SalesDetailItemCode";
            akkb.EditValueChanged += VATCheckChange;
            // 
            // akkc
            // 
            akkc.Caption = "SRN";
            akkc.FieldName = "SalesDetailSRnumber";
            akkc.Name = "akkc";
            akkc.OptionsColumn.AllowFocus = false;
            akkc.OptionsColumn.ReadOnly = true;
            akkc.Visible = true;
            akkc.VisibleIndex = 2;
            // 
            // akcc
            // 
            akcc.Controls.Add(akcd);
            akcc.Controls.Add(akci);
            akcc.Controls.Add(akce);
            akcc.Controls.Add(akcj);
            akcc.Controls.Add(akcf);
            akcc.Controls.Add(akck);
            akcc.Controls.Add(akch);
            akcc.Controls.Add(akcg);
            akcc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            akcc.Location = new System.Drawing.Point(23, 2);
            akcc.Name = "akcc";
            akcc.Size = new System.Drawing.Size(630, 102);
            akcc.TabIndex = 6;
            akcc.TabStop = false;
            // 
            // akcd
            // 
            akcd.Location = new System.Drawing.Point(444, 68);
            akcd.Name = "akcd";
            akcd.ReadOnly = true;
            akcd.Size = new System.Drawing.Size(84, 26);
            akcd.TabIndex = 17;
            akcd.TabStop = false;
            akcd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // akci
            // 
            akci.Location = new System.Drawing.Point(392, 70);
            akci.Name = "akci";
            akci.Size = new System.Drawing.Size(48, 23);
            akci.TabIndex = 16;
            akci.Text = "Last :";
            akci.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akce
            // 
            akce.Location = new System.Drawing.Point(303, 68);
            akce.Name = "akce";
            akce.ReadOnly = true;
            akce.Size = new System.Drawing.Size(87, 26);
            akce.TabIndex = 15;
            akce.TabStop = false;
            akce.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akce.Visible = false;
            // 
            // akcj
            // 
            akcj.Location = new System.Drawing.Point(230, 68);
            akcj.Name = "akcj";
            akcj.Size = new System.Drawing.Size(70, 23);
            akcj.TabIndex = 14;
            akcj.Text = "Supplier :";
            akcj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            akcj.Visible = false;
            // 
            // akcf
            // 
            akcf.Location = new System.Drawing.Point(126, 68);
            akcf.Name = "akcf";
            akcf.ReadOnly = true;
            akcf.Size = new System.Drawing.Size(98, 26);
            akcf.TabIndex = 13;
            akcf.TabStop = false;
            akcf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akcf.Visible = false;
            // 
            // akck
            // 
            akck.Location = new System.Drawing.Point(7, 68);
            akck.Name = "akck";
            akck.Size = new System.Drawing.Size(114, 23);
            akck.TabIndex = 12;
            akck.Text = "Last Cost :";
            akck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            akck.Visible = false;
            // 
            // akch
            // 
            akch.BackColor = System.Drawing.Color.RoyalBlue;
            akch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akch.ForeColor = System.Drawing.Color.Yellow;
            akch.Location = new System.Drawing.Point(538, 36);
            akch.Name = "akch";
            akch.Size = new System.Drawing.Size(85, 24);
            akch.TabIndex = 1;
            akch.Text = "Confirm";
            akch.UseVisualStyleBackColor = false;
            akch.Click += gridView1_HiddenEditor;
            // 
            // akcg
            // 
            akcg.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akcg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akcg.Location = new System.Drawing.Point(538, 68);
            akcg.Name = "akcg";
            akcg.Size = new System.Drawing.Size(85, 24);
            akcg.TabIndex = 2;
            akcg.Text = "Cancel";
            akcg.UseVisualStyleBackColor = false;
            akcg.Click += gridView1_ShownEditor;
            // 
            // akcs
            // 
            akcs.Controls.Add(akkd);
            akcs.Controls.Add(akcu);
            akcs.Dock = System.Windows.Forms.DockStyle.Fill;
            akcs.Location = new System.Drawing.Point(0, 0);
            akcs.Name = "akcs";
            akcs.Size = new System.Drawing.Size(697, 417);
            akcs.TabIndex = 2;
            // 
            // akkd
            // 
            akkd.DataSource = akct;
            akkd.Location = new System.Drawing.Point(101, 53);
            akkd.MainView = akke;
            akkd.Name = "akkd";
            akkd.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { akkg, akki, akkk, akkm });
            akkd.Size = new System.Drawing.Size(483, 344);
            akkd.TabIndex = 5;
            akkd.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akke });
            // 
            // akct
            // 
            akct.Table = ajzx.InventoryCS;
            // 
            // akke
            // 
            akke.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akkf, akkh, akkj, akkl });
            akke.GridControl = akkd;
            akke.Name = "akke";
            akke.OptionsNavigation.EnterMoveNextColumn = true;
            akke.OptionsSelection.EnableAppearanceFocusedRow = false;
            akke.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            akke.OptionsView.ShowGroupPanel = false;
            // 
            // akkf
            // 
            akkf.Caption = "gridColumn1";
            akkf.ColumnEdit = akkg;
            akkf.FieldName = "InventoryCSlocationCode";
            akkf.Name = "akkf";
            akkf.Visible = true;
            akkf.VisibleIndex = 0;
            // 
            // akkg
            // 
            akkg.AutoHeight = false;
            akkg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akkg.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscCode", "MiscCode"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscName", 50, "MiscName") });
            akkg.DisplayMember = "MiscName";
            akkg.Name = "akkg";
            akkg.NullText = "";
            akkg.ValueMember = "MiscCode";
            akkg.EditValueChanged += VATCheckChange;
            // 
            // akkh
            // 
            akkh.Caption = "gridColumn2";
            akkh.ColumnEdit = akki;
            akkh.FieldName = "InventoryCSAttributeCode";
            akkh.Name = "akkh";
            akkh.Visible = true;
            akkh.VisibleIndex = 1;
            // 
            // akki
            // 
            akki.AutoHeight = false;
            akki.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akki.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscCode", "MiscCode"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscName", 50, "MiscName") });
            akki.DisplayMember = "MiscName";
            akki.Name = "akki";
            akki.NullText = "";
            akki.ValueMember = "MiscCode";
            akki.EditValueChanged += VATCheckChange;
            // 
            // akkj
            // 
            akkj.Caption = "gridColumn3";
            akkj.ColumnEdit = akkk;
            akkj.FieldName = "SalesDetailUnitFactorR";
            akkj.Name = "akkj";
            akkj.Visible = true;
            akkj.VisibleIndex = 2;
            // 
            // akkk
            // 
            akkk.AutoHeight = false;
            akkk.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akkk.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscCode", "MiscCode"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MiscName", 50, "MiscName") });
            akkk.DisplayMember = "MiscName";
            akkk.Name = "akkk";
            akkk.NullText = "";
            akkk.ValueMember = "MiscCode";
            akkk.EditValueChanged += VATCheckChange;
            // 
            // akkl
            // 
            akkl.Caption = "gridColumn4";
            akkl.ColumnEdit = akkm;
            akkl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akkl.FieldName = "SalesDetailQuantity";
            akkl.ImageAlignment = System.Drawing.StringAlignment.Far;
            akkl.Name = "akkl";
            akkl.Visible = true;
            akkl.VisibleIndex = 3;
            // 
            // akkm
            // 
            akkm.AutoHeight = false;
            akkm.Name = "akkm";
            akkm.EditValueChanged += VATCheckChange;
            // 
            // akcu
            // 
            akcu.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akcu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akcu.Location = new System.Drawing.Point(505, 22);
            akcu.Name = "akcu";
            akcu.Size = new System.Drawing.Size(79, 25);
            akcu.TabIndex = 4;
            akcu.TabStop = false;
            akcu.Text = "Composition";
            akcu.UseVisualStyleBackColor = false;
            akcu.Click += ConfirmInventory_Click;
            // 
            // ajzi
            // 
            ajzi.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ajzi.Controls.Add(groupBox4);
            ajzi.Controls.Add(akaa);
            ajzi.Controls.Add(groupBox2);
            ajzi.Location = new System.Drawing.Point(4, 27);
            ajzi.Name = "ajzi";
            ajzi.Size = new System.Drawing.Size(697, 417);
            ajzi.TabIndex = 1;
            ajzi.Text = "Details";
            ajzi.UseVisualStyleBackColor = true;
            ajzi.Paint += TabControl_Paint;
            // 
            // groupBox4
            // 
            groupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox4.Controls.Add(akbi);
            groupBox4.Controls.Add(akbh);
            groupBox4.Controls.Add(akbg);
            groupBox4.Controls.Add(akbf);
            groupBox4.Controls.Add(akau);
            groupBox4.Controls.Add(akat);
            groupBox4.Controls.Add(akas);
            groupBox4.Controls.Add(akar);
            groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            groupBox4.Location = new System.Drawing.Point(381, 212);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(295, 183);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "Buyer / Supplier";
            // 
            // akbi
            // 
            akbi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbi.Location = new System.Drawing.Point(9, 110);
            akbi.Name = "akbi";
            akbi.Size = new System.Drawing.Size(126, 17);
            akbi.TabIndex = 15;
            akbi.Text = "Supplier :";
            akbi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbh
            // 
            akbh.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbh.Location = new System.Drawing.Point(9, 77);
            akbh.Name = "akbh";
            akbh.Size = new System.Drawing.Size(126, 20);
            akbh.TabIndex = 14;
            akbh.Text = "Name Check :";
            akbh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbg
            // 
            akbg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbg.Location = new System.Drawing.Point(9, 49);
            akbg.Name = "akbg";
            akbg.Size = new System.Drawing.Size(126, 20);
            akbg.TabIndex = 13;
            akbg.Text = "Company No. :";
            akbg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbf
            // 
            akbf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbf.Location = new System.Drawing.Point(9, 21);
            akbf.Name = "akbf";
            akbf.Size = new System.Drawing.Size(126, 20);
            akbf.TabIndex = 12;
            akbf.Text = "Buyer :";
            akbf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akau
            // 
            akau.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesSupplierCode", true));
            akau.DisplayMember = "BuyerName";
            akau.ItemHeight = 18;
            akau.Location = new System.Drawing.Point(139, 110);
            akau.Name = "akau";
            akau.Size = new System.Drawing.Size(130, 26);
            akau.TabIndex = 3;
            akau.ValueMember = "BuyerCode";
            akau.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            akau.KeyDown += ComboBox_KeyDown;
            akau.KeyPress += OnCustomerKeyPress;
            akau.MouseDown += ComboBox_MouseDown;
            // 
            // akat
            // 
            akat.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCustomerCode", true));
            akat.DisplayMember = "BuyerName";
            akat.ItemHeight = 18;
            akat.Location = new System.Drawing.Point(139, 79);
            akat.Name = "akat";
            akat.Size = new System.Drawing.Size(130, 26);
            akat.TabIndex = 2;
            akat.ValueMember = "BuyerCode";
            akat.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            akat.KeyDown += ComboBox_KeyDown;
            akat.KeyPress += OnCustomerKeyPress;
            akat.MouseDown += ComboBox_MouseDown;
            // 
            // akas
            // 
            akas.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCustomerNo", true));
            akas.Location = new System.Drawing.Point(139, 50);
            akas.Name = "akas";
            akas.Size = new System.Drawing.Size(130, 26);
            akas.TabIndex = 1;
            akas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akas.TextChanged += DoubleText_Leave;
            akas.KeyDown += TextBox_KeyDown;
            akas.KeyPress += TextBox_KeyPress;
            akas.Validated += IntegerText_Leave;
            // 
            // akar
            // 
            akar.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCustomerName", true));
            akar.Location = new System.Drawing.Point(139, 21);
            akar.Name = "akar";
            akar.Size = new System.Drawing.Size(130, 26);
            akar.TabIndex = 0;
            akar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akar.TextChanged += DoubleText_Leave;
            akar.KeyDown += TextBox_KeyDown;
            akar.KeyPress += TextBox_KeyPress;
            akar.Validated += IntegerText_Leave;
            // 
            // akaa
            // 
            akaa.BackColor = System.Drawing.Color.WhiteSmoke;
            akaa.Controls.Add(akbx);
            akaa.Controls.Add(akbw);
            akaa.Controls.Add(akaq);
            akaa.Controls.Add(akap);
            akaa.Controls.Add(akao);
            akaa.Controls.Add(akan);
            akaa.Controls.Add(akam);
            akaa.Controls.Add(akal);
            akaa.Controls.Add(akak);
            akaa.FlatStyle = System.Windows.Forms.FlatStyle.System;
            akaa.Location = new System.Drawing.Point(381, 4);
            akaa.Name = "akaa";
            akaa.Size = new System.Drawing.Size(295, 204);
            akaa.TabIndex = 1;
            akaa.TabStop = false;
            akaa.Text = "Extra Fields";
            // 
            // akbx
            // 
            akbx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbx.Location = new System.Drawing.Point(12, 15);
            akbx.Name = "akbx";
            akbx.Size = new System.Drawing.Size(126, 19);
            akbx.TabIndex = 16;
            akbx.Text = "Project :";
            akbx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbw
            // 
            akbw.Location = new System.Drawing.Point(141, 14);
            akbw.Name = "akbw";
            akbw.Size = new System.Drawing.Size(149, 26);
            akbw.TabIndex = 0;
            akbw.TabStop = false;
            akbw.SelectedIndexChanged += AddressCombo_SelectedIndexChanged;
            // 
            // akaq
            // 
            akaq.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesExtraInfo3", true));
            akaq.Location = new System.Drawing.Point(14, 173);
            akaq.Name = "akaq";
            akaq.Size = new System.Drawing.Size(275, 26);
            akaq.TabIndex = 6;
            akaq.KeyDown += TextBox_KeyDown;
            akaq.KeyPress += TextBox_KeyPress;
            // 
            // akap
            // 
            akap.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesExtraInfo2", true));
            akap.Location = new System.Drawing.Point(180, 147);
            akap.Name = "akap";
            akap.Size = new System.Drawing.Size(109, 26);
            akap.TabIndex = 5;
            akap.KeyDown += TextBox_KeyDown;
            akap.KeyPress += TextBox_KeyPress;
            // 
            // akao
            // 
            akao.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCodeOne", true));
            akao.Location = new System.Drawing.Point(14, 147);
            akao.Name = "akao";
            akao.Size = new System.Drawing.Size(166, 26);
            akao.TabIndex = 4;
            akao.KeyDown += TextBox_KeyDown;
            akao.KeyPress += TextBox_KeyPress;
            // 
            // akan
            // 
            akan.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesExtraInfo1", true));
            akan.Location = new System.Drawing.Point(14, 121);
            akan.Name = "akan";
            akan.Size = new System.Drawing.Size(275, 26);
            akan.TabIndex = 3;
            akan.KeyDown += TextBox_KeyDown;
            akan.KeyPress += TextBox_KeyPress;
            // 
            // akam
            // 
            akam.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesExtraInfo5", true));
            akam.Location = new System.Drawing.Point(14, 95);
            akam.Name = "akam";
            akam.Size = new System.Drawing.Size(275, 26);
            akam.TabIndex = 2;
            akam.KeyDown += TextBox_KeyDown;
            akam.KeyPress += TextBox_KeyPress;
            // 
            // akal
            // 
            akal.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesExtraInfo4", true));
            akal.Location = new System.Drawing.Point(14, 69);
            akal.Name = "akal";
            akal.Size = new System.Drawing.Size(275, 26);
            akal.TabIndex = 1;
            akal.KeyDown += TextBox_KeyDown;
            akal.KeyPress += TextBox_KeyPress;
            // 
            // akak
            // 
            akak.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesPersonVoucher", true));
            akak.Location = new System.Drawing.Point(14, 43);
            akak.Name = "akak";
            akak.Size = new System.Drawing.Size(275, 26);
            akak.TabIndex = 0;
            akak.KeyDown += TextBox_KeyDown;
            akak.KeyPress += TextBox_KeyPress;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            groupBox2.Controls.Add(akkn);
            groupBox2.Controls.Add(akko);
            groupBox2.Controls.Add(akbs);
            groupBox2.Controls.Add(akbr);
            groupBox2.Controls.Add(akbq);
            groupBox2.Controls.Add(akbe);
            groupBox2.Controls.Add(akbd);
            groupBox2.Controls.Add(akbc);
            groupBox2.Controls.Add(akbb);
            groupBox2.Controls.Add(akba);
            groupBox2.Controls.Add(akaz);
            groupBox2.Controls.Add(akay);
            groupBox2.Controls.Add(akax);
            groupBox2.Controls.Add(akaw);
            groupBox2.Controls.Add(akav);
            groupBox2.Controls.Add(akbt);
            groupBox2.Controls.Add(akaj);
            groupBox2.Controls.Add(akai);
            groupBox2.Controls.Add(akah);
            groupBox2.Controls.Add(akag);
            groupBox2.Controls.Add(akaf);
            groupBox2.Controls.Add(akae);
            groupBox2.Controls.Add(akad);
            groupBox2.Controls.Add(akac);
            groupBox2.Controls.Add(akab);
            groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox2.Location = new System.Drawing.Point(23, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(353, 391);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "&Buyer";
            // 
            // akkn
            // 
            akkn.BackColor = System.Drawing.Color.Transparent;
            akkn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akkn.Location = new System.Drawing.Point(14, 351);
            akkn.Name = "akkn";
            akkn.Size = new System.Drawing.Size(132, 20);
            akkn.TabIndex = 23;
            akkn.Text = "Shipment Mode :";
            akkn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akko
            // 
            akko.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesTransporterCode", true));
            akko.DisplayMember = "MiscName";
            akko.Location = new System.Drawing.Point(155, 349);
            akko.Name = "akko";
            akko.Size = new System.Drawing.Size(130, 26);
            akko.TabIndex = 22;
            akko.ValueMember = "MiscCode";
            akko.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            akko.KeyDown += ComboBox_KeyDown;
            akko.KeyPress += OnCustomerKeyPress;
            akko.MouseDown += ComboBox_MouseDown;
            // 
            // akbs
            // 
            akbs.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCustomerAuth", true));
            akbs.Location = new System.Drawing.Point(288, 317);
            akbs.Name = "akbs";
            akbs.ReadOnly = true;
            akbs.Size = new System.Drawing.Size(62, 26);
            akbs.TabIndex = 0;
            akbs.TabStop = false;
            akbs.Text = "999.99";
            akbs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akbs.KeyDown += TextBox_KeyDown;
            akbs.KeyPress += ExchangeRate_KeyPress;
            akbs.Validated += ExchangeRate_Leave;
            // 
            // akbr
            // 
            akbr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbr.Location = new System.Drawing.Point(10, 317);
            akbr.Name = "akbr";
            akbr.Size = new System.Drawing.Size(136, 20);
            akbr.TabIndex = 21;
            akbr.Text = "Based Credit :";
            akbr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbq
            // 
            akbq.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCreditTerm", true));
            akbq.DisplayMember = "MiscName";
            akbq.Location = new System.Drawing.Point(155, 317);
            akbq.Name = "akbq";
            akbq.Size = new System.Drawing.Size(130, 26);
            akbq.TabIndex = 8;
            akbq.ValueMember = "MiscCode";
            akbq.SelectedIndexChanged += cboCurrency_SelectedIndexChanged;
            akbq.KeyDown += ComboBox_KeyDown;
            akbq.KeyPress += OnCustomerKeyPress;
            akbq.MouseDown += ComboBox_MouseDown;
            // 
            // akbe
            // 
            akbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbe.Location = new System.Drawing.Point(10, 286);
            akbe.Name = "akbe";
            akbe.Size = new System.Drawing.Size(136, 20);
            akbe.TabIndex = 19;
            akbe.Text = "Gross Amt :";
            akbe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbd
            // 
            akbd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbd.Location = new System.Drawing.Point(10, 258);
            akbd.Name = "akbd";
            akbd.Size = new System.Drawing.Size(136, 20);
            akbd.TabIndex = 18;
            akbd.Text = "Rate :";
            akbd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbc
            // 
            akbc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbc.Location = new System.Drawing.Point(10, 228);
            akbc.Name = "akbc";
            akbc.Size = new System.Drawing.Size(136, 20);
            akbc.TabIndex = 17;
            akbc.Text = "Currency :";
            akbc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbb
            // 
            akbb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbb.Location = new System.Drawing.Point(10, 196);
            akbb.Name = "akbb";
            akbb.Size = new System.Drawing.Size(136, 20);
            akbb.TabIndex = 16;
            akbb.Text = "Division :";
            akbb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akba
            // 
            akba.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akba.Location = new System.Drawing.Point(10, 165);
            akba.Name = "akba";
            akba.Size = new System.Drawing.Size(136, 20);
            akba.TabIndex = 15;
            akba.Text = "Grade :";
            akba.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akaz
            // 
            akaz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akaz.Location = new System.Drawing.Point(10, 137);
            akaz.Name = "akaz";
            akaz.Size = new System.Drawing.Size(136, 20);
            akaz.TabIndex = 14;
            akaz.Text = "Group :";
            akaz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akay
            // 
            akay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akay.Location = new System.Drawing.Point(10, 108);
            akay.Name = "akay";
            akay.Size = new System.Drawing.Size(136, 20);
            akay.TabIndex = 13;
            akay.Text = "Territory :";
            akay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akax
            // 
            akax.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akax.Location = new System.Drawing.Point(10, 79);
            akax.Name = "akax";
            akax.Size = new System.Drawing.Size(136, 20);
            akax.TabIndex = 12;
            akax.Text = "Country :";
            akax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akaw
            // 
            akaw.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akaw.Location = new System.Drawing.Point(10, 51);
            akaw.Name = "akaw";
            akaw.Size = new System.Drawing.Size(136, 20);
            akaw.TabIndex = 11;
            akaw.Text = "Refer No :";
            akaw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akav
            // 
            akav.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akav.Location = new System.Drawing.Point(10, 21);
            akav.Name = "akav";
            akav.Size = new System.Drawing.Size(136, 20);
            akav.TabIndex = 10;
            akav.Text = "Customer :";
            akav.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akbt
            // 
            akbt.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesDistrictCode", true));
            akbt.DisplayMember = "MiscName";
            akbt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akbt.ItemHeight = 18;
            akbt.Location = new System.Drawing.Point(155, 287);
            akbt.Name = "akbt";
            akbt.Size = new System.Drawing.Size(130, 26);
            akbt.TabIndex = 7;
            akbt.ValueMember = "MiscCode";
            akbt.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            akbt.KeyDown += ComboBox_KeyDown;
            akbt.KeyPress += OnCustomerKeyPress;
            akbt.MouseDown += ComboBox_MouseDown;
            // 
            // akaj
            // 
            akaj.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesDivision", true));
            akaj.DisplayMember = "MiscName";
            akaj.Location = new System.Drawing.Point(155, 258);
            akaj.Name = "akaj";
            akaj.Size = new System.Drawing.Size(130, 26);
            akaj.TabIndex = 6;
            akaj.ValueMember = "MiscCode";
            akaj.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            akaj.KeyDown += ComboBox_KeyDown;
            akaj.KeyPress += OnCustomerKeyPress;
            akaj.MouseDown += ComboBox_MouseDown;
            // 
            // akai
            // 
            akai.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCurrency", true));
            akai.DisplayMember = "MiscName";
            akai.Location = new System.Drawing.Point(155, 228);
            akai.Name = "akai";
            akai.Size = new System.Drawing.Size(130, 26);
            akai.TabIndex = 5;
            akai.ValueMember = "MiscCode";
            akai.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            akai.KeyDown += ComboBox_KeyDown;
            akai.KeyPress += OnCustomerKeyPress;
            akai.MouseDown += ComboBox_MouseDown;
            // 
            // akah
            // 
            akah.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesGrade", true));
            akah.Location = new System.Drawing.Point(155, 197);
            akah.Name = "akah";
            akah.Size = new System.Drawing.Size(130, 26);
            akah.TabIndex = 6;
            akah.TabStop = false;
            akah.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akah.TextChanged += DoubleText_Leave;
            akah.KeyDown += TextBox_KeyDown;
            akah.KeyPress += TextBox_KeyPress;
            // 
            // akag
            // 
            akag.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCode6", true));
            akag.Location = new System.Drawing.Point(155, 166);
            akag.Name = "akag";
            akag.Size = new System.Drawing.Size(130, 26);
            akag.TabIndex = 4;
            akag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akag.Enter += DetailFieldsGetFocus;
            akag.KeyDown += TextBox_KeyDown;
            akag.KeyPress += TextBox_KeyPress;
            akag.Leave += DetailFieldsLostFocus;
            akag.Validated += IntegerText_Leave;
            // 
            // akaf
            // 
            akaf.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCodeFive", true));
            akaf.Location = new System.Drawing.Point(155, 138);
            akaf.Name = "akaf";
            akaf.Size = new System.Drawing.Size(130, 26);
            akaf.TabIndex = 3;
            akaf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akaf.TextChanged += DecimalText_Leave;
            akaf.KeyDown += TextBox_KeyDown;
            akaf.KeyPress += TextBox_KeyPress;
            // 
            // akae
            // 
            akae.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCode2", true));
            akae.Location = new System.Drawing.Point(155, 109);
            akae.Name = "akae";
            akae.Size = new System.Drawing.Size(130, 26);
            akae.TabIndex = 2;
            akae.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akae.KeyDown += TextBox_KeyDown;
            akae.KeyPress += TextBox_KeyPress;
            akae.Validated += IntegerText_Leave;
            // 
            // akad
            // 
            akad.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCode1", true));
            akad.Location = new System.Drawing.Point(155, 81);
            akad.Name = "akad";
            akad.Size = new System.Drawing.Size(130, 26);
            akad.TabIndex = 1;
            akad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akad.TextChanged += DecimalText_Leave;
            akad.KeyDown += TextBox_KeyDown;
            akad.KeyPress += TextBox_KeyPress;
            // 
            // akac
            // 
            akac.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzt, "SalesCode3", true));
            akac.Location = new System.Drawing.Point(155, 51);
            akac.Name = "akac";
            akac.Size = new System.Drawing.Size(184, 26);
            akac.TabIndex = 0;
            akac.KeyDown += TextBox_KeyDown;
            akac.KeyPress += TextBox_KeyPress;
            // 
            // akab
            // 
            akab.DataBindings.Add(new System.Windows.Forms.Binding("Text", ajzu, "BuyerReference", true));
            akab.Location = new System.Drawing.Point(155, 23);
            akab.Name = "akab";
            akab.ReadOnly = true;
            akab.Size = new System.Drawing.Size(130, 26);
            akab.TabIndex = 0;
            akab.TabStop = false;
            akab.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            akab.TextChanged += DecimalText_Leave;
            // 
            // akbu
            // 
            akbu.BackColor = System.Drawing.SystemColors.ControlLightLight;
            akbu.Controls.Add(akdk);
            akbu.Location = new System.Drawing.Point(4, 25);
            akbu.Name = "akbu";
            akbu.Size = new System.Drawing.Size(697, 419);
            akbu.TabIndex = 2;
            akbu.Text = "Invoice";
            akbu.UseVisualStyleBackColor = true;
            akbu.Paint += TabControl_Paint;
            // 
            // akdk
            // 
            akdk.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            akdk.Dock = System.Windows.Forms.DockStyle.Fill;
            akdk.Horizontal = false;
            akdk.Location = new System.Drawing.Point(0, 0);
            akdk.Name = "akdk";
            akdk.Panel1.Controls.Add(akdl);
            akdk.Panel1.Controls.Add(akdm);
            akdk.Panel1.Controls.Add(akdn);
            akdk.Panel1.Text = "Panel1";
            akdk.Panel2.Controls.Add(akdo);
            akdk.Panel2.Text = "Panel2";
            akdk.Size = new System.Drawing.Size(697, 417);
            akdk.SplitterPosition = 44;
            akdk.TabIndex = 8;
            akdk.Text = "splitContainerControl3";
            // 
            // akdl
            // 
            akdl.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akdl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akdl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            akdl.Location = new System.Drawing.Point(443, 9);
            akdl.MinimumSize = new System.Drawing.Size(0, 24);
            akdl.Name = "akdl";
            akdl.Size = new System.Drawing.Size(87, 24);
            akdl.TabIndex = 2;
            akdl.Text = "&Export";
            akdl.UseVisualStyleBackColor = false;
            akdl.Click += dtFrom_ValueChanged;
            // 
            // akdm
            // 
            akdm.DataSource = akbv;
            akdm.DisplayMember = "SalesCustomerName";
            akdm.DropDownWidth = 350;
            akdm.FormattingEnabled = true;
            akdm.Location = new System.Drawing.Point(203, 9);
            akdm.Name = "akdm";
            akdm.Size = new System.Drawing.Size(234, 26);
            akdm.TabIndex = 4;
            akdm.ValueMember = "SalesCustomerName";
            // 
            // akdn
            // 
            akdn.DataSource = akbv;
            akdn.DisplayMember = "SalesNumber";
            akdn.FormattingEnabled = true;
            akdn.Location = new System.Drawing.Point(45, 7);
            akdn.Name = "akdn";
            akdn.Size = new System.Drawing.Size(152, 26);
            akdn.TabIndex = 3;
            akdn.ValueMember = "SalesNumber";
            // 
            // akco
            // 
            akco.BackColor = System.Drawing.SystemColors.ControlLightLight;
            akco.Controls.Add(splitContainerControl2);
            akco.Location = new System.Drawing.Point(4, 25);
            akco.Name = "akco";
            akco.Size = new System.Drawing.Size(697, 419);
            akco.TabIndex = 3;
            akco.Text = "SO Date Range";
            akco.UseVisualStyleBackColor = true;
            akco.Paint += TabControl_Paint;
            // 
            // splitContainerControl2
            // 
            splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl2.Horizontal = false;
            splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(akei);
            splitContainerControl2.Panel1.Controls.Add(akej);
            splitContainerControl2.Panel1.Controls.Add(akek);
            splitContainerControl2.Panel1.Controls.Add(akel);
            splitContainerControl2.Panel1.Controls.Add(akem);
            splitContainerControl2.Panel1.Text = "Panel1";
            splitContainerControl2.Panel2.Controls.Add(aken);
            splitContainerControl2.Panel2.Text = "Panel2";
            splitContainerControl2.Size = new System.Drawing.Size(697, 417);
            splitContainerControl2.SplitterPosition = 44;
            splitContainerControl2.TabIndex = 5;
            splitContainerControl2.Text = "splitContainerControl2";
            // 
            // akei
            // 
            akei.Location = new System.Drawing.Point(423, 11);
            akei.Name = "akei";
            akei.Size = new System.Drawing.Size(176, 26);
            akei.TabIndex = 0;
            akei.TabStop = false;
            akei.ValueChanged += SecondDatePicker_ValueChanged;
            // 
            // akej
            // 
            akej.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akej.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akej.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            akej.Image = (System.Drawing.Image)resources.GetObject("akej.Image");
            akej.Location = new System.Drawing.Point(606, 11);
            akej.MaximumSize = new System.Drawing.Size(0, 24);
            akej.Name = "akej";
            akej.Size = new System.Drawing.Size(0, 22);
            akej.TabIndex = 0;
            akej.TabStop = false;
            akej.UseVisualStyleBackColor = false;
            akej.Click += ShowLocation_Click;
            // 
            // akek
            // 
            akek.BackColor = System.Drawing.Color.Transparent;
            akek.Location = new System.Drawing.Point(21, 13);
            akek.Name = "akek";
            akek.Size = new System.Drawing.Size(112, 20);
            akek.TabIndex = 2;
            akek.Text = "SO Start Date";
            akek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akel
            // 
            akel.BackColor = System.Drawing.Color.Transparent;
            akel.Location = new System.Drawing.Point(319, 13);
            akel.Name = "akel";
            akel.Size = new System.Drawing.Size(100, 20);
            akel.TabIndex = 3;
            akel.Text = "SO End Date";
            akel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akem
            // 
            akem.Location = new System.Drawing.Point(137, 11);
            akem.Name = "akem";
            akem.Size = new System.Drawing.Size(176, 26);
            akem.TabIndex = 0;
            akem.TabStop = false;
            akem.ValueChanged += FirstDatePicker_ValueChanged;
            // 
            // akcz
            // 
            akcz.Controls.Add(splitContainerControl3);
            akcz.Location = new System.Drawing.Point(4, 25);
            akcz.Name = "akcz";
            akcz.Size = new System.Drawing.Size(697, 419);
            akcz.TabIndex = 4;
            akcz.Text = "SO Item";
            akcz.UseVisualStyleBackColor = true;
            akcz.Paint += TabControl_Paint;
            // 
            // splitContainerControl3
            // 
            splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl3.Horizontal = false;
            splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            splitContainerControl3.Name = "splitContainerControl3";
            splitContainerControl3.Panel1.Controls.Add(akfg);
            splitContainerControl3.Panel1.Controls.Add(akfh);
            splitContainerControl3.Panel1.Controls.Add(akfi);
            splitContainerControl3.Panel1.Controls.Add(akfj);
            splitContainerControl3.Panel1.Controls.Add(akfk);
            splitContainerControl3.Panel1.Controls.Add(akfl);
            splitContainerControl3.Panel1.Text = "Panel1";
            splitContainerControl3.Panel2.Controls.Add(akjd);
            splitContainerControl3.Panel2.Text = "Panel2";
            splitContainerControl3.Size = new System.Drawing.Size(697, 417);
            splitContainerControl3.SplitterPosition = 44;
            splitContainerControl3.TabIndex = 64;
            splitContainerControl3.Text = "splitContainerControl3";
            // 
            // akfg
            // 
            akfg.Location = new System.Drawing.Point(343, 10);
            akfg.Name = "akfg";
            akfg.Size = new System.Drawing.Size(156, 26);
            akfg.TabIndex = 55;
            akfg.TabStop = false;
            // 
            // akfh
            // 
            akfh.Location = new System.Drawing.Point(543, 11);
            akfh.Name = "akfh";
            akfh.Size = new System.Drawing.Size(127, 22);
            akfh.TabIndex = 62;
            akfh.Text = "Monthly";
            akfh.UseVisualStyleBackColor = true;
            akfh.CheckedChanged += OnlyShowDeliveryNoteChange;
            // 
            // akfi
            // 
            akfi.BackColor = System.Drawing.Color.Transparent;
            akfi.Location = new System.Drawing.Point(-1, 13);
            akfi.Name = "akfi";
            akfi.Size = new System.Drawing.Size(90, 20);
            akfi.TabIndex = 53;
            akfi.Text = "Start Date";
            akfi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akfj
            // 
            akfj.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akfj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akfj.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akfj.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            akfj.Image = (System.Drawing.Image)resources.GetObject("akfj.Image");
            akfj.Location = new System.Drawing.Point(505, 8);
            akfj.MaximumSize = new System.Drawing.Size(29, 24);
            akfj.MinimumSize = new System.Drawing.Size(0, 24);
            akfj.Name = "akfj";
            akfj.Size = new System.Drawing.Size(29, 24);
            akfj.TabIndex = 57;
            akfj.TabStop = false;
            akfj.UseVisualStyleBackColor = false;
            akfj.Click += tdpReceiptDate_ValueChanged;
            // 
            // akfk
            // 
            akfk.Location = new System.Drawing.Point(95, 12);
            akfk.Name = "akfk";
            akfk.Size = new System.Drawing.Size(162, 26);
            akfk.TabIndex = 54;
            akfk.TabStop = false;
            // 
            // akfl
            // 
            akfl.BackColor = System.Drawing.Color.Transparent;
            akfl.Location = new System.Drawing.Point(263, 12);
            akfl.Name = "akfl";
            akfl.Size = new System.Drawing.Size(73, 20);
            akfl.TabIndex = 56;
            akfl.Text = "End Date";
            akfl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akjd
            // 
            akjd.Dock = System.Windows.Forms.DockStyle.Fill;
            akjd.Location = new System.Drawing.Point(0, 0);
            akjd.Name = "akjd";
            akjd.SelectedTabPage = xtraTabPage3;
            akjd.Size = new System.Drawing.Size(697, 367);
            akjd.TabIndex = 1;
            akjd.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage3, akje });
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Controls.Add(akfm);
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new System.Drawing.Size(690, 335);
            xtraTabPage3.Text = "Normal";
            // 
            // akfm
            // 
            akfm.DataSource = akdb;
            akfm.Dock = System.Windows.Forms.DockStyle.Fill;
            akfm.Location = new System.Drawing.Point(0, 0);
            akfm.MainView = akfn;
            akfm.Name = "akfm";
            akfm.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { akjs });
            akfm.Size = new System.Drawing.Size(690, 335);
            akfm.TabIndex = 0;
            akfm.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akfn });
            // 
            // akdb
            // 
            akdb.AllowNew = false;
            akdb.Table = ajzx.SalesDetail1;
            // 
            // akfn
            // 
            akfn.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akfo, akfp, akfq, akfr, akfs, akft, akfu, akfv, akfw, akfx, akjr });
            akfn.GridControl = akfm;
            akfn.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailItemCode", akfq, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailAmount", akfs, "SalesDetailCurrency"), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailPack", akfv, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailYear", akfw, "") });
            akfn.Name = "akfn";
            akfn.OptionsBehavior.Editable = false;
            akfn.PopupMenuShowing += gridView_PopupMenuShowing_GroupBy;
            // 
            // akfo
            // 
            akfo.Caption = "SO No.";
            akfo.FieldName = "SalesDetailSRnumber";
            akfo.Name = "akfo";
            akfo.Visible = true;
            akfo.VisibleIndex = 0;
            akfo.Width = 58;
            // 
            // akfp
            // 
            akfp.Caption = "Customer";
            akfp.FieldName = "SalesCustomerName";
            akfp.Name = "akfp";
            akfp.Visible = true;
            akfp.VisibleIndex = 1;
            akfp.Width = 125;
            // 
            // akfq
            // 
            akfq.Caption = "SO Date";
            akfq.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfq.FieldName = "SalesDetailSRdate";
            akfq.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfq.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfq.Name = "akfq";
            akfq.Visible = true;
            akfq.VisibleIndex = 2;
            akfq.Width = 59;
            // 
            // akfr
            // 
            akfr.Caption = "Sale No.";
            akfr.DisplayFormat.FormatString = "d";
            akfr.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfr.FieldName = "SalesDetailQuantity";
            akfr.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfr.Name = "akfr";
            akfr.Visible = true;
            akfr.VisibleIndex = 3;
            akfr.Width = 59;
            // 
            // akfs
            // 
            akfs.Caption = "Amount";
            akfs.DisplayFormat.FormatString = "c";
            akfs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfs.FieldName = "SalesDetailAmount";
            akfs.GroupFormat.FormatString = "c";
            akfs.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfs.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfs.Name = "akfs";
            akfs.Visible = true;
            akfs.VisibleIndex = 4;
            akfs.Width = 59;
            // 
            // akft
            // 
            akft.Caption = "Item";
            akft.FieldName = "SalesDetailItemCode";
            akft.Name = "akft";
            akft.Visible = true;
            akft.VisibleIndex = 5;
            akft.Width = 59;
            // 
            // akfu
            // 
            akfu.Caption = "Quantity";
            akfu.DisplayFormat.FormatString = "f";
            akfu.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            akfu.FieldName = "SalesDetailUnitQuantity";
            akfu.Name = "akfu";
            akfu.Visible = true;
            akfu.VisibleIndex = 6;
            akfu.Width = 59;
            // 
            // akfv
            // 
            akfv.Caption = "Pack";
            akfv.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfv.FieldName = "SalesDetailPack";
            akfv.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfv.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfv.Name = "akfv";
            akfv.Visible = true;
            akfv.VisibleIndex = 7;
            akfv.Width = 59;
            // 
            // akfw
            // 
            akfw.Caption = "Drawing";
            akfw.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfw.FieldName = "SalesDetailYear";
            akfw.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfw.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfw.Name = "akfw";
            akfw.Visible = true;
            akfw.VisibleIndex = 8;
            akfw.Width = 59;
            // 
            // akfx
            // 
            akfx.Caption = "PO No.";
            akfx.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfx.FieldName = "SalesDetailItemGroupName";
            akfx.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akfx.ImageAlignment = System.Drawing.StringAlignment.Far;
            akfx.Name = "akfx";
            akfx.Visible = true;
            akfx.VisibleIndex = 9;
            akfx.Width = 110;
            // 
            // akjr
            // 
            akjr.Caption = "Sales No.";
            akjr.ColumnEdit = akjs;
            akjr.FieldName = "SalesDetailUnitFactor";
            akjr.Name = "akjr";
            akjr.Visible = true;
            akjr.VisibleIndex = 10;
            // 
            // akjs
            // 
            akjs.AutoHeight = false;
            akjs.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akjs.DisplayMember = "SalesNumber";
            akjs.Name = "akjs";
            akjs.NullText = "";
            akjs.ValueMember = "SalesNumber";
            // 
            // akje
            // 
            akje.Controls.Add(akjf);
            akje.Name = "akje";
            akje.Size = new System.Drawing.Size(690, 335);
            akje.Text = "Goods";
            // 
            // akjf
            // 
            akjf.DataSource = akjm;
            akjf.Dock = System.Windows.Forms.DockStyle.Fill;
            akjf.Location = new System.Drawing.Point(0, 0);
            akjf.MainView = akjg;
            akjf.Name = "akjf";
            akjf.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { akju });
            akjf.Size = new System.Drawing.Size(690, 335);
            akjf.TabIndex = 1;
            akjf.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { akjg });
            // 
            // akjm
            // 
            akjm.Table = ajzr.TaxData;
            // 
            // akjg
            // 
            akjg.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { akjh, akji, akjj, akjk, akjl, akjt });
            akjg.GridControl = akjf;
            akjg.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailItemCode", akjj, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailAmount", akjl, "SalesDetailCurrency"), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailPack", null, ""), new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesDetailYear", null, "") });
            akjg.Name = "akjg";
            akjg.OptionsBehavior.Editable = false;
            akjg.OptionsView.ShowFooter = true;
            // 
            // akjh
            // 
            akjh.Caption = "Inv No.";
            akjh.FieldName = "SalesDetailRecord5";
            akjh.Name = "akjh";
            akjh.Visible = true;
            akjh.VisibleIndex = 0;
            akjh.Width = 99;
            // 
            // akji
            // 
            akji.Caption = "Quantity";
            akji.DisplayFormat.FormatString = "f";
            akji.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            akji.FieldName = "SalesDetailUnitQuantity";
            akji.Name = "akji";
            akji.Visible = true;
            akji.VisibleIndex = 1;
            akji.Width = 76;
            // 
            // akjj
            // 
            akjj.Caption = "Description";
            akjj.FieldName = "SalesDetailItemName";
            akjj.Name = "akjj";
            akjj.Visible = true;
            akjj.VisibleIndex = 2;
            akjj.Width = 305;
            // 
            // akjk
            // 
            akjk.Caption = "Amount After Tax";
            akjk.DisplayFormat.FormatString = "c";
            akjk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akjk.FieldName = "SalesDetailAmount";
            akjk.GroupFormat.FormatString = "c";
            akjk.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akjk.ImageAlignment = System.Drawing.StringAlignment.Far;
            akjk.Name = "akjk";
            akjk.SummaryItem.DisplayFormat = "c";
            akjk.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            akjk.Visible = true;
            akjk.VisibleIndex = 3;
            akjk.Width = 129;
            // 
            // akjl
            // 
            akjl.Caption = "Tax";
            akjl.DisplayFormat.FormatString = "d";
            akjl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akjl.FieldName = "SalesDetailUnitMargin";
            akjl.GroupFormat.FormatString = "d";
            akjl.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            akjl.ImageAlignment = System.Drawing.StringAlignment.Far;
            akjl.Name = "akjl";
            akjl.SummaryItem.DisplayFormat = "d";
            akjl.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            akjl.Visible = true;
            akjl.VisibleIndex = 4;
            akjl.Width = 63;
            // 
            // akjt
            // 
            akjt.Caption = "SK No.";
            akjt.ColumnEdit = akju;
            akjt.FieldName = "SalesDetailTaxCode";
            akjt.Name = "akjt";
            akjt.Visible = true;
            akjt.VisibleIndex = 5;
            // 
            // akju
            // 
            akju.AutoHeight = false;
            akju.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            akju.DisplayMember = "SKselection";
            akju.Name = "akju";
            akju.NullText = "";
            akju.ValueMember = "SalesDetailSRnumber";
            // 
            // akip
            // 
            akip.Controls.Add(splitContainerControl4);
            akip.Location = new System.Drawing.Point(4, 25);
            akip.Name = "akip";
            akip.Padding = new System.Windows.Forms.Padding(3);
            akip.Size = new System.Drawing.Size(697, 419);
            akip.TabIndex = 5;
            akip.Text = "Retrieve";
            akip.UseVisualStyleBackColor = true;
            // 
            // splitContainerControl4
            // 
            splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl4.Horizontal = false;
            splitContainerControl4.Location = new System.Drawing.Point(3, 3);
            splitContainerControl4.Name = "splitContainerControl4";
            splitContainerControl4.Panel1.Controls.Add(akja);
            splitContainerControl4.Panel1.Controls.Add(akjb);
            splitContainerControl4.Panel1.Controls.Add(akiv);
            splitContainerControl4.Panel1.Controls.Add(akiw);
            splitContainerControl4.Panel1.Controls.Add(akix);
            splitContainerControl4.Panel1.Controls.Add(akiy);
            splitContainerControl4.Panel1.Controls.Add(akiz);
            splitContainerControl4.Panel1.Text = "Panel1";
            splitContainerControl4.Panel2.Controls.Add(akiq);
            splitContainerControl4.Panel2.Text = "Panel2";
            splitContainerControl4.Size = new System.Drawing.Size(691, 413);
            splitContainerControl4.SplitterPosition = 41;
            splitContainerControl4.TabIndex = 0;
            splitContainerControl4.Text = "splitContainerControl4";
            // 
            // akja
            // 
            akja.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akja.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akja.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akja.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            akja.Image = (System.Drawing.Image)resources.GetObject("akja.Image");
            akja.Location = new System.Drawing.Point(641, 7);
            akja.MaximumSize = new System.Drawing.Size(29, 24);
            akja.MinimumSize = new System.Drawing.Size(0, 24);
            akja.Name = "akja";
            akja.Size = new System.Drawing.Size(29, 24);
            akja.TabIndex = 64;
            akja.TabStop = false;
            akja.UseVisualStyleBackColor = false;
            akja.Click += FilterTree;
            // 
            // akjb
            // 
            akjb.Location = new System.Drawing.Point(554, 7);
            akjb.Name = "akjb";
            akjb.Size = new System.Drawing.Size(81, 26);
            akjb.TabIndex = 63;
            // 
            // akiv
            // 
            akiv.Location = new System.Drawing.Point(354, 7);
            akiv.Name = "akiv";
            akiv.Size = new System.Drawing.Size(156, 26);
            akiv.TabIndex = 60;
            akiv.TabStop = false;
            akiv.ValueChanged += SecondMirrorDatePicker_ValueChanged;
            // 
            // akiw
            // 
            akiw.BackColor = System.Drawing.Color.Transparent;
            akiw.Location = new System.Drawing.Point(10, 9);
            akiw.Name = "akiw";
            akiw.Size = new System.Drawing.Size(90, 20);
            akiw.TabIndex = 58;
            akiw.Text = "Paging Size :";
            akiw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akix
            // 
            akix.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            akix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            akix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            akix.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            akix.Image = (System.Drawing.Image)resources.GetObject("akix.Image");
            akix.Location = new System.Drawing.Point(516, 7);
            akix.MaximumSize = new System.Drawing.Size(29, 24);
            akix.MinimumSize = new System.Drawing.Size(0, 24);
            akix.Name = "akix";
            akix.Size = new System.Drawing.Size(29, 24);
            akix.TabIndex = 62;
            akix.TabStop = false;
            akix.UseVisualStyleBackColor = false;
            akix.Click += RunAction;
            // 
            // akiy
            // 
            akiy.Location = new System.Drawing.Point(106, 7);
            akiy.Name = "akiy";
            akiy.Size = new System.Drawing.Size(166, 26);
            akiy.TabIndex = 59;
            akiy.TabStop = false;
            akiy.ValueChanged += FirstMirrorDatePicker_ValueChanged;
            // 
            // akiz
            // 
            akiz.BackColor = System.Drawing.Color.Transparent;
            akiz.Location = new System.Drawing.Point(278, 9);
            akiz.Name = "akiz";
            akiz.Size = new System.Drawing.Size(69, 20);
            akiz.TabIndex = 61;
            akiz.Text = "Start Date";
            akiz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // akiq
            // 
            akiq.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { akjc, akir, akis, akit, akiu });
            akiq.ContextMenuStrip = akjn;
            akiq.DataSource = akca;
            akiq.Dock = System.Windows.Forms.DockStyle.Fill;
            akiq.KeyFieldName = "SalesNumber";
            akiq.Location = new System.Drawing.Point(0, 0);
            akiq.Name = "akiq";
            akiq.OptionsBehavior.Editable = false;
            akiq.OptionsBehavior.PopulateServiceColumns = true;
            akiq.ParentFieldName = "SalesBatchNo";
            akiq.Size = new System.Drawing.Size(691, 366);
            akiq.TabIndex = 0;
            // 
            // akjc
            // 
            akjc.Caption = "SO No.";
            akjc.FieldName = "SalesNumber";
            akjc.Name = "akjc";
            akjc.Visible = true;
            akjc.VisibleIndex = 0;
            akjc.Width = 101;
            // 
            // akir
            // 
            akir.Caption = "Date";
            akir.FieldName = "SalesDate";
            akir.Format.FormatString = "d";
            akir.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            akir.Name = "akir";
            akir.Visible = true;
            akir.VisibleIndex = 1;
            // 
            // akis
            // 
            akis.Caption = "Customer";
            akis.FieldName = "SalesCustomerName";
            akis.Name = "akis";
            akis.Visible = true;
            akis.VisibleIndex = 2;
            akis.Width = 94;
            // 
            // akit
            // 
            akit.Caption = "Ref No.";
            akit.FieldName = "SalesCode1";
            akit.Name = "akit";
            akit.Visible = true;
            akit.VisibleIndex = 3;
            akit.Width = 329;
            // 
            // akiu
            // 
            akiu.Caption = "Total";
            akiu.FieldName = "SalesTotal";
            akiu.Format.FormatString = "c";
            akiu.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            akiu.ImageAlignment = System.Drawing.StringAlignment.Far;
            akiu.Name = "akiu";
            akiu.Visible = true;
            akiu.VisibleIndex = 4;
            akiu.Width = 91;
            // 
            // akjn
            // 
            akjn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { akjo, akjp });
            akjn.Name = "akjn";
            akjn.Size = new System.Drawing.Size(158, 52);
            // 
            // akjo
            // 
            akjo.Image = (System.Drawing.Image)resources.GetObject("akjo.Image");
            akjo.Name = "akjo";
            akjo.Size = new System.Drawing.Size(157, 24);
            akjo.Text = "Add to Sales...";
            akjo.Click += ExpandTree;
            // 
            // akjp
            // 
            akjp.Image = (System.Drawing.Image)resources.GetObject("akjp.Image");
            akjp.Name = "akjp";
            akjp.Size = new System.Drawing.Size(157, 24);
            akjp.Text = "Clear";
            akjp.Click += CollapseTree;
            // 
            // akca
            // 
            akca.Sort = "SalesCustomerCode";
            akca.Table = ajzx.Sales1;
            // 
            // akda
            // 
            akda.Sort = "BuyerName";
            akda.Table = ajzr.Buyer;
            // 
            // ajzs
            // 
            ajzs.AllowDelete = false;
            ajzs.AllowEdit = false;
            ajzs.AllowNew = false;
            ajzs.Sort = "InventoryCode";
            ajzs.Table = ajzx.Inventory;
            // 
            // ajzv
            // 
            ajzv.AllowDelete = false;
            ajzv.AllowEdit = false;
            ajzv.AllowNew = false;
            ajzv.RowFilter = "TrnTypeCode = \'FN\' AND TrnMode = 11";
            ajzv.Sort = "MiscCode";
            ajzv.Table = ajzr.MiscTable;
            // 
            // ajzw
            // 
            ajzw.AllowDelete = false;
            ajzw.AllowEdit = false;
            ajzw.AllowNew = false;
            ajzw.RowFilter = "TrnTypeCode = \'FN\' AND TrnMode = 7";
            ajzw.Sort = "MiscCode";
            ajzw.Table = ajzr.MiscTable;
            // 
            // ajzy
            // 
            ajzy.AllowDelete = false;
            ajzy.AllowEdit = false;
            ajzy.AllowNew = false;
            ajzy.Sort = "TaxCode";
            ajzy.Table = ajzr.TaxTable;
            // 
            // akbl
            // 
            akbl.Table = ajzx.SOReport;
            // 
            // akbp
            // 
            akbp.Sort = "InventoryUnitPrice DESC";
            akbp.Table = ajzx.LastPrice;
            // 
            // akcl
            // 
            akcl.Table = ajzx.PurchaseDetailRep;
            // 
            // akcw
            // 
            akcw.Sort = "BuyerCode";
            akcw.Table = ajzr.Buyer;
            // 
            // akdc
            // 
            akdc.Table = ajzr.InventoryVolDis;
            // 
            // akdd
            // 
            akdd.DataSetName = "dsInventory";
            akdd.Locale = new System.Globalization.CultureInfo("en-ZA");
            akdd.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // akde
            // 
            akde.Table = akdd.SalesR;
            // 
            // akdf
            // 
            akdf.Table = akdd.SalesDetailR;
            // 
            // FrmSalesMain
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.SystemColors.ControlLightLight;
            ClientSize = new System.Drawing.Size(705, 448);
            Controls.Add(ajzg);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            ajzf.SetHelpKeyword(this, "Sales.htm");
            ajzf.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FrmSalesMain";
            ajzf.SetShowHelp(this, true);
            Tag = "Sales";
            Text = "Sales Invoice";
            Activated += FrmSalesRTCS_Activated;
            Closing += FrmSalesOut_FormClosing;
            Load += FrmSalesRTCS_Load;
            Shown += DetailTabPageShow;
            ResizeEnd += EnterkeyTabPage;
            BackColorChanged += ToolBar_ButtonClick;
            Enter += FrmSalesRTCS_Activated;
            Move += FrmBillReceiptEntry_SizeChanged;
            ((System.ComponentModel.ISupportInitialize)akdp).EndInit();
            ((System.ComponentModel.ISupportInitialize)(akdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(akbv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)ajzx).EndInit();
            ((System.ComponentModel.ISupportInitialize)akdt).EndInit();
            ((System.ComponentModel.ISupportInitialize)aked).EndInit();
            ((System.ComponentModel.ISupportInitialize)akef).EndInit();
            ((System.ComponentModel.ISupportInitialize)akeh).EndInit();
            ((System.ComponentModel.ISupportInitialize)akeo).EndInit();
            ((System.ComponentModel.ISupportInitialize)akev).EndInit();
            ((System.ComponentModel.ISupportInitialize)akex).EndInit();
            ((System.ComponentModel.ISupportInitialize)(aken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(akcp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akey).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ajvo)).EndInit();
            ajzg.ResumeLayout(false);
            ajzh.ResumeLayout(false);
            ajzj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akkr)).EndInit();
            akkr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ajzt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ajzu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)ajzr).EndInit();
            akkp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akks)).EndInit();
            akks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akgg)).EndInit();
            akgg.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akgh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgi).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgm).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgo).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgq).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgs).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgv).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgx).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhb).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhd).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhf).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhh).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgk).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhi.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhi).EndInit();
            ((System.ComponentModel.ISupportInitialize)akgz).EndInit();
            akhj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akhk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhl).EndInit();
            ((System.ComponentModel.ISupportInitialize)akho).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhq).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhu).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhw).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhy).EndInit();
            ((System.ComponentModel.ISupportInitialize)akia).EndInit();
            ((System.ComponentModel.ISupportInitialize)TextQuantityBac).EndInit();
            ((System.ComponentModel.ISupportInitialize)akid).EndInit();
            ((System.ComponentModel.ISupportInitialize)akif).EndInit();
            ((System.ComponentModel.ISupportInitialize)akih).EndInit();
            ((System.ComponentModel.ISupportInitialize)akij).EndInit();
            ((System.ComponentModel.ISupportInitialize)akim).EndInit();
            ((System.ComponentModel.ISupportInitialize)akin.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)akin).EndInit();
            ((System.ComponentModel.ISupportInitialize)akhs).EndInit();
            akcb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akjw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(akbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akjx).EndInit();
            ((System.ComponentModel.ISupportInitialize)akjz).EndInit();
            ((System.ComponentModel.ISupportInitialize)(akjv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akkb).EndInit();
            akcc.ResumeLayout(false);
            akcc.PerformLayout();
            akcs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akkd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(akct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akke).EndInit();
            ((System.ComponentModel.ISupportInitialize)akkg).EndInit();
            ((System.ComponentModel.ISupportInitialize)akki).EndInit();
            ((System.ComponentModel.ISupportInitialize)akkk).EndInit();
            ((System.ComponentModel.ISupportInitialize)akkm).EndInit();
            ajzi.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            akaa.ResumeLayout(false);
            akaa.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            akbu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)akdk).EndInit();
            akdk.ResumeLayout(false);
            akco.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
            splitContainerControl2.ResumeLayout(false);
            akcz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl3).EndInit();
            splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)akjd).EndInit();
            akjd.ResumeLayout(false);
            xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(akfm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)akdb).EndInit();
            ((System.ComponentModel.ISupportInitialize)akfn).EndInit();
            ((System.ComponentModel.ISupportInitialize)akjs).EndInit();
            akje.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)akjf).EndInit();
            ((System.ComponentModel.ISupportInitialize)akjm).EndInit();
            ((System.ComponentModel.ISupportInitialize)akjg).EndInit();
            ((System.ComponentModel.ISupportInitialize)akju).EndInit();
            akip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl4).EndInit();
            splitContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)akiq).EndInit();
            akjn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)akca).EndInit();
            ((System.ComponentModel.ISupportInitialize)akda).EndInit();
            ((System.ComponentModel.ISupportInitialize)ajzs).EndInit();
            ((System.ComponentModel.ISupportInitialize)ajzv).EndInit();
            ((System.ComponentModel.ISupportInitialize)ajzw).EndInit();
            ((System.ComponentModel.ISupportInitialize)ajzy).EndInit();
            ((System.ComponentModel.ISupportInitialize)akbl).EndInit();
            ((System.ComponentModel.ISupportInitialize)akbp).EndInit();
            ((System.ComponentModel.ISupportInitialize)akcl).EndInit();
            ((System.ComponentModel.ISupportInitialize)akcw).EndInit();
            ((System.ComponentModel.ISupportInitialize)akdc).EndInit();
            ((System.ComponentModel.ISupportInitialize)akdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)akde).EndInit();
            ((System.ComponentModel.ISupportInitialize)akdf).EndInit();
            ResumeLayout(false);
        }
    }
} // namespace LorveNia
