/*
 * A nested deferred call, when applied, passes its stored Enabled value to its owner's
 * ShowTreeListLater.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace AccountingIN
{
	public partial class TreeListHost : BaseForm
	{
		private sealed partial class DeferredCall
		{
			internal void Apply()
			{
				this.Owner.ShowTreeListLater(this.Enabled);
			}
		}
	}
}
