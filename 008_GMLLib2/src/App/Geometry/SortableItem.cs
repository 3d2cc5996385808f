using System;
using static App.Localization.StringTable;
namespace App.Geometry
    {
    public class SortableItem:IComparable
        {///<summary>Object do porównywania danych pozwalajacyh na sortowanie tabelek</summary>
        public Object Value {
            get { return value; } 
            set { this.value = value; } 
        }
        public IComparable SortByValue {
            get { return sortByValue; }
            set { this.sortByValue = value; }
        }
        private Object value = null;
        private IComparable sortByValue = null;
        public SortableItem() { }
        public SortableItem(Object v) { value = v; }
        public SortableItem(Object v, IComparable sv) { value = v; sortByValue=sv; }
        public int CompareTo(Object obj)
            {///<summary>Porównanie danych lub kolejności</summary>
            SortableItem po = null;
            IComparable valB;
            // Sort keys win only when both items have one. If either lacks a key, the raw values
            // are compared instead.
            if (sortByValue != null && (po = obj as SortableItem) != null && po.sortByValue != null) return sortByValue.CompareTo(po.sortByValue);
            IComparable val;
            if ((val = value as IComparable) != null && (po = obj as SortableItem) != null && (valB = po.Value as IComparable) != null) return val.CompareTo(valB);
            // Any other case ranks an item with a null or non-comparable value first, and this item
            // first when obj is not a SortableItem.
            if ((po = obj as SortableItem) == null) return -1;
            bool thisCmp = value is IComparable, otherCmp = po.Value is IComparable;
            return thisCmp == otherCmp ? 0 : (thisCmp ? 1 : -1);
            }
        public override string ToString()
            {
            return value != null ? value.ToString() : GetCachedText000();
            }
        }
    }
