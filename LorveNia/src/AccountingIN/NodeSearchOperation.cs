/*
 * Selects each tree node whose value in the given column contains the search text, and expands
 * that node and every ancestor so that the match shows.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

internal sealed class NodeSearchOperation : TreeListOperation
{
	private readonly string searchText;
	private readonly object column;

	public NodeSearchOperation(string text, object column)
	{
		this.searchText = text;
		this.column = column;
	}

	public override void Execute(TreeListNode node)
	{
		// The match is case-sensitive, and an empty search text matches every node.
		if (System.Convert.ToString(node.GetValue(this.column)).Contains(this.searchText))
		{
			node.TreeList.Selection.Add(node);
			ExpandParents(node);
		}
	}

	private static void ExpandParents(TreeListNode node)
	{
		if (node == null)
		{
			return;
		}
		node.Expanded = true;
		ExpandParents(node.ParentNode);
	}
}
