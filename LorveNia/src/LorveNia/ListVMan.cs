/*
 * Holds small record classes that carry values for list controls, plus ListVMan, which reorders
 * the selected rows of a ListView and copies or moves them into another ListView. Both reorder
 * methods copy the items into an ArrayList, shift each selected item by one place in that copy,
 * then clear the ListView and re-add every item in the new order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using bv = LorveNia.be;

namespace LorveNia
{
    #region " ALL ABOUT LISTVIEW OBJECT C() "

    public class ZipCodeClass
    {
        private string ZipCode;
        private string State;
        private string City;

        public ZipCodeClass()
        {

        }

        public ZipCodeClass(string _ZipCode, string _State, string _City)
        {
            ZipCode = _ZipCode;
            State = _State;
            City = _City;
        }


    }
    /// <summary>
    /// The name is readable both through the public TaxName field and the read-only Name property.
    /// </summary>
    public class TaxTable{

        public string TaxName;

        public TaxTable()
        {

        }

        public TaxTable(string _TaxName)
        {
            TaxName = _TaxName;
        }

        public String Name
        {
            get { return TaxName; }
        }
    }

    public class AccTable
    {
        private string _Account;
        private string _AccName;

        public AccTable()
        {

        }

        public AccTable(string _Account, string _AccName)
        {
            this._Account = _Account;
            this._AccName = _AccName;
        }


        public string Account
        {
            get { return _Account; }
        }

        public string AccName
        {
            get { return _AccName; }
        }

    }
    public class MiscTable
    {
        private string _Code;
        private string _Description;

        public MiscTable()
        { }
        public MiscTable(string _Code, string _Description)
        {
            this._Code = _Code;
            this._Description = _Description;
        }

        public string Code
        {
            get
            {
                return _Code;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
        }
    }
    public class ItemSetDetail
    {
        private string _ItemID = "";
        private string _UnitOfMeasure = "";
        private double _SalesPrice;

        public ItemSetDetail()
        { }
        public ItemSetDetail(string ItemID, string UnitOfMeasure, double SalesPrice)
        {
            this._ItemID = ItemID;
            this._UnitOfMeasure = UnitOfMeasure;
            this._SalesPrice = SalesPrice;
        }

        public string ItemID
        {
            get
            {
                return _ItemID;
            }
        }

        public string UnitOfMeasure
        {
            get
            {
                return _UnitOfMeasure;
            }
        }

        public double SalesPrice
        {
            get
            {
                return _SalesPrice;
            }
        }

    }
    public class ArrayItem
    {
        private string _Name = "";
        private int _Number = 0;

        public ArrayItem()
        {

        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public int Number
        {
            get
            {
                return _Number;
            }
            set
            {
                _Number = value;
            }
        }

        /// <summary>
        /// List controls display an object through ToString, so an ArrayItem shows as its Name.
        /// </summary>
        public override string ToString()
        {
            return _Name;
        }

    }

    public class ListVMan
    {
        /// <summary>
        /// SelectedItems comes in index order, so Swap2 is the rank of this item among the selected
        /// ones. Items are visited top-down, and each one moves only when some unselected row lies
        /// above it.
        /// </summary>
        public void MoveItemsUpWithinList(ListView source)
        {
            ArrayList SelectedItems = new ArrayList();
            foreach (ListViewItem item in source.SelectedItems)
            {
                SelectedItems.Add(item);

            }
            ArrayList newsource = new ArrayList();
            foreach (ListViewItem item in source.Items)
            {

                newsource.Add(item);
            }

            // Now modify the *items* of the array   
            foreach (ListViewItem item in source.Items)
            {
                if (item.Selected)
                {
                    int index = item.Index;
                    int Swap = index - 1;
                    int Swap2 = SelectedItems.IndexOf(item);
                    // Example with rows A B C D and B and D selected: B has index 1 and rank 0, so
                    // it moves, giving B A C D. D has index 3 and rank 1, so it moves to index 2,
                    // giving B A D C. With A and B selected, A (index 0, rank 0) and B (index 1,
                    // rank 1) both stay, because the block is already at the top.
                    if (Swap2 <= Swap)
                    {
                        newsource.RemoveAt(index);
                        newsource.Insert(index - 1, item);
                    }

                }
            }
            source.Items.Clear();
            source.BeginUpdate();
            foreach (Object lvi in newsource)
            {
                source.Items.Add((ListViewItem)lvi);
            }
            source.EndUpdate();
        }

        public void MoveItemsDownWithinList(ListView source)
        {
            ArrayList SelectedItems = new ArrayList();
            foreach (ListViewItem item in source.SelectedItems)
            {
                SelectedItems.Add(item);

            }
            // The selection is reversed so that LastIndexOf gives each item's rank counted from
            // the bottom, where 0 is the lowest selected row.
            SelectedItems.Reverse();

            ArrayList newsource = new ArrayList();
            ArrayList newsource2 = new ArrayList();
            foreach (ListViewItem item in source.Items)
            {
                newsource.Add(item);
                newsource2.Add(item);

            }
            // The items are visited bottom-up so that a lower moved row does not disturb the index
            // used for a higher one.
            newsource2.Reverse();
            // Now modify the *items* of the array   
            foreach (Object item2 in newsource2)
            {
                ListViewItem item = (ListViewItem)item2;
                if (item.Selected)
                {
                    int index = item.Index;
                    int Swap = index + 1;
                    // Example with rows A B C D: a selected B (index 1, rank 0) has Swap 2 and
                    // Swap2 3, so it moves, giving A C B D. With C and D selected, D gets Swap 4
                    // and Swap2 3, and C gets Swap 3 and Swap2 2, so neither moves.
                    int Swap2 = (source.Items.Count - 1) - SelectedItems.LastIndexOf(item);
                    if (Swap <= Swap2)
                    {
                        newsource.RemoveAt(index);
                        newsource.Insert(index + 1, item);
                    }

                }
            }

            source.Items.Clear();

            source.BeginUpdate();
            foreach (Object lvi in newsource)
            {
                source.Items.Add((ListViewItem)lvi);
            }
            source.EndUpdate();
        }

        /// <summary>
        /// Copies, not the original items, go into the destination, because a ListViewItem can
        /// belong to only one ListView at a time. When remove is true, the originals are also taken
        /// out of the source. Begin/EndUpdate on both lists holds off redrawing until the whole
        /// batch is done.
        /// </summary>
        public void MoveFromListToList(ListView source, ListView destination, bool remove)
        {
            System.Collections.IEnumerator e = source.SelectedItems.GetEnumerator();
            source.BeginUpdate();
            destination.BeginUpdate();
            while (e.MoveNext())
            {
                destination.Items.Add((ListViewItem)((ListViewItem)e.Current).Clone());
                if (remove)
                {
                    source.Items.Remove((ListViewItem)e.Current);
                }
            }
            source.EndUpdate();
            destination.EndUpdate();
        }
    }
    #endregion
}
