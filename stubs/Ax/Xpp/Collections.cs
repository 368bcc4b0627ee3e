// Stand-in for the X++ foundation classes List, ListEnumerator, Map and Array of Dynamics 365 Finance and Operations.
using System.Collections.Generic;

namespace Microsoft.Dynamics.Ax.Xpp
{
    public class List : XppObjectBase
    {
        private readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();

        /// <summary>
        /// The element type is stored but never checked, so addEnd and addStart take values of any
        /// type, unlike X++ List, which rejects a wrong type.
        /// </summary>
        public List(Types type) { TypeId = type; }
        public Types TypeId { get; }
        public void addEnd(object value) => items.Add(value);
        public void addStart(object value) => items.Insert(0, value);
        public int elements() => items.Count;
        public ListEnumerator getEnumerator() => new ListEnumerator(items);
        internal IReadOnlyList<object> Items => items;
    }

    public class ListEnumerator : XppObjectBase
    {
        private readonly IReadOnlyList<object> items;
        private int position = -1;

        public ListEnumerator(IReadOnlyList<object> items) { this.items = items; }
        public bool Movenext() => ++position < items.Count;
        public object Current() => position >= 0 && position < items.Count ? items[position] : null;
        public void reset() => position = -1;
    }

    public class Map : XppObjectBase
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();

        /// <summary>
        /// Both types are ignored, and a Dictionary does not keep keys sorted, unlike X++ Map,
        /// which checks types and enumerates in key order.
        /// </summary>
        public Map(Types keyType, Types valueType) { }
        public Map() { }
        public void insert(object key, object value) => items[key] = value;
        public bool exists(object key) => items.ContainsKey(key);
        public object lookup(object key) => items[key];
        public int elements() => items.Count;
        internal IReadOnlyDictionary<object, object> Items => items;
    }

    public class Array : XppObjectBase
    {
        private readonly Dictionary<int, object> items = new Dictionary<int, object>();

        public Array(Types type) { }
        public object value(int index) => items.TryGetValue(index, out var v) ? v : null;
        public object value(int index, object v) => items[index] = v;
        public int lastIndex() => items.Count == 0 ? 0 : System.Linq.Enumerable.Max(items.Keys);
    }
}
