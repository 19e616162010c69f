// Wires the ItemClick handlers of FrmMain.CustomerInventory.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireCustomerInventory()
		{
			this.iwk.ItemClick += new ItemClickEventHandler(this.jfz);
			this.iwe.ItemClick += new ItemClickEventHandler(this.jga);
			this.jbf.ItemClick += new ItemClickEventHandler(this.jgd);
			this.ixz.ItemClick += new ItemClickEventHandler(this.jge);
			this.iyc.ItemClick += new ItemClickEventHandler(this.jgf);
			this.iya.ItemClick += new ItemClickEventHandler(this.jgg);
			this.iyd.ItemClick += new ItemClickEventHandler(this.jgh);
			this.iyb.ItemClick += new ItemClickEventHandler(this.jgi);
			this.iye.ItemClick += new ItemClickEventHandler(this.jgj);
			this.itz.ItemClick += new ItemClickEventHandler(this.jgk);
			this.iyf.ItemClick += new ItemClickEventHandler(this.jgl);
			this.iud.ItemClick += new ItemClickEventHandler(this.jgm);
			this.jba.ItemClick += new ItemClickEventHandler(this.jgn);
			this.iub.ItemClick += new ItemClickEventHandler(this.jgo);
			this.jar.ItemClick += new ItemClickEventHandler(this.jgp);
			this.jas.ItemClick += new ItemClickEventHandler(this.jgq);
			this.iuc.ItemClick += new ItemClickEventHandler(this.jgs);
			this.iup.ItemClick += new ItemClickEventHandler(this.jgu);
			this.jau.ItemClick += new ItemClickEventHandler(this.jgr);
			this.iuo.ItemClick += new ItemClickEventHandler(this.jgt);
			this.iua.ItemClick += new ItemClickEventHandler(this.jgv);
			this.ivz.ItemClick += new ItemClickEventHandler(this.jgb);
			this.ivv.ItemClick += new ItemClickEventHandler(this.jgc);
		}
	}
}
