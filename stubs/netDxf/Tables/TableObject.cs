// Small working replacement for netDxf (not served by any registry), written from the program's
// callers: named table entries (layers, line types) and the document's collections of them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace netDxf.Tables
{
    public abstract class TableObject
    {
        protected TableObject(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>Entries by name; names compare without regard to case, as in DXF.</summary>
    public class TableCollection<T> : IEnumerable<T> where T : TableObject
    {
        private readonly List<T> items = new List<T>();

        /// <summary>Adds the entry, unless one of that name is there: then that one is returned and kept.</summary>
        public T Add(T item)
        {
            T existing = this[item.Name];
            if (existing != null)
                return existing;
            items.Add(item);
            return item;
        }

        /// <summary>The entry of that name, or null.</summary>
        public T this[string name]
        {
            get { return items.Find(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        public int Count => items.Count;

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
