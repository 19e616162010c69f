using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace AccountingIN
{
	/// <summary>
	/// TreeListHost's constructor and designer code: its tree list, and the
	/// delayed show that DeferredCall runs (as the other screens do after a move: the tree list is
	/// shown 200 ms later, once the move has settled).
	/// </summary>
	public partial class TreeListHost : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private TreeList treeList1;
		/// <summary>Set by ShowTreeListLater: the form was maximized when the last delayed show started.</summary>
		private bool showPending;

		public TreeListHost()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.treeList1 = new TreeList();
			this.SuspendLayout();
			// 
			// treeList1
			// 
			this.treeList1.Dock = DockStyle.Fill;
			this.treeList1.Name = "treeList1";
			this.treeList1.TabIndex = 0;
			// 
			// TreeListHost
			// 
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Controls.Add(this.treeList1);
			this.Name = "TreeListHost";
			this.Move += new EventHandler(this.TreeListHost_Move);
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected override void WndProc(ref Message m)
		{
			// WM_SYSCOMMAND with SC_RESTORE or SC_MAXIMIZE records whether the form is being maximized.
			if ((m.Msg == 0x112) && (((((int) m.WParam) & 0xfff0) == 0xf120) | ((((int) m.WParam) & 0xfff0) == 0xf030)))
			{
				MainForm.IsEncrypted = false;
				if ((((int) m.WParam) & 0xfff0) == 0xf030)
				{
					MainForm.IsEncrypted = true;
				}
			}
			base.WndProc(ref m);
		}

		private void TreeListHost_Move(object sender, EventArgs e)
		{
			if (MainForm.IsEncrypted && this.showPending)
			{
				return;
			}
			this.showPending = false;
			DeferredCall call = new DeferredCall();
			call.Owner = this;
			call.Enabled = this.WindowState == FormWindowState.Maximized;
			new Thread(new ThreadStart(call.Apply)).Start();
		}

		/// <summary>Runs off the UI thread: waits for the move to settle, then shows the tree list.</summary>
		private void ShowTreeListLater(bool enabled)
		{
			Thread.Sleep(200);
			this.showPending = enabled;
			try
			{
				this.treeList1.Invoke(new MethodInvoker(this.ShowTreeList));
			}
			catch
			{
			}
		}

		private void ShowTreeList()
		{
			this.treeList1.Visible = true;
		}

		private sealed partial class DeferredCall
		{
			public TreeListHost Owner;
			public bool Enabled;
		}
	}
}
