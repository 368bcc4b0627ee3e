// Stand-in for the table buffers of Dynamics 365 Finance and Operations (Microsoft.Dynamics.Ax.Xpp.Common):
// one C# field per table field, ids as static constants (__k_<Table>Id, __k_<Field>_ID), records kept in memory
// for the life of the session, temporary buffers, and the select calls that the X++ compiler emits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LACCE.Stubs.Ax;

namespace Microsoft.Dynamics.Ax.Xpp
{
    public class Common : XppObjectBase
    {
        public const int RecIdFieldId = 65534;

        public long RecId;
        private List<Common> tmpStore;
        private Select select;
        private Common origRecord;

        public virtual int __tablehandle() => TableIds.TableId(GetType());

        public bool isTmp() => tmpStore != null;
        public void setTmp() => tmpStore ??= new List<Common>();
        public void setTmpData(Common other) { other.setTmp(); tmpStore = other.tmpStore; }

        // The records this buffer reads and writes: its temporary data, else the session's table.
        internal List<Common> Store => tmpStore ?? Session.Current.Table(GetType());

        public void Insert() => doInsert();
        public void insert() => doInsert();

        public virtual void doInsert()
        {
            RecId = Session.Current.NextRecId();
            Store.Add(Copy());
            origRecord = Copy();
        }

        public void Update() => doUpdate();
        public void update() => doUpdate();

        /// <summary>
        /// Only checks that a record with this RecId is in the store; X++ also refuses to update a
        /// buffer that was not selected forUpdate.
        /// </summary>
        public virtual void doUpdate()
        {
            var store = Store;
            var index = store.FindIndex(r => r.RecId == RecId);
            if (index < 0) throw new InvalidOperationException($"Cannot edit a record in {GetType().Name}: the record has never been selected.");
            store[index] = Copy();
            origRecord = Copy();
        }

        public void Delete() => doDelete();
        public void delete() => doDelete();
        public virtual void doDelete() => Store.RemoveAll(r => r.RecId == RecId);

        public void DeleteAll()
        {
            var store = Store;
            var matches = select == null ? store.ToList() : store.Where(r => select.Matches(this, r)).ToList();
            store.RemoveAll(matches.Contains);
            select = null;
        }

        public void Clear()
        {
            foreach (var field in Fields(GetType())) field.SetValue(this, DefaultOf(field.FieldType));
            RecId = 0;
            origRecord = null;
        }

        public void SetNullCursor() => Clear();

        // buffer.data(other): copies every field of other into this buffer.
        public void data(Common other)
        {
            foreach (var field in Fields(GetType())) field.SetValue(this, field.GetValue(other));
            RecId = other.RecId;
            origRecord = other.origRecord;
        }

        public Common orig() => origRecord?.Copy() ?? (Common)Activator.CreateInstance(GetType());

        public Common Copy()
        {
            var copy = (Common)MemberwiseClone();
            copy.select = null;
            copy.origRecord = null;
            return copy;
        }

        internal void Loaded(Common stored)
        {
            data(stored);
            origRecord = stored.Copy();
        }

        // select statements: Find starts one, Join/Where/FirstOnly/AggregationList shape it, EndFind runs it.
        public void Find(int tableHandle) => select = new Select(this);
        /// <summary>
        /// FirstOnly has an empty body: an X++ firstonly hint limits the fetch to one row, and here
        /// nothing is recorded, since EndFind already loads just the first matching row.
        /// </summary>
        public void FirstOnly() { }
        /// <summary>
        /// The aggregation list is ignored, so a select with sum, count, avg, minof or maxof loads
        /// the first matching record's own values instead of the computed aggregate that X++
        /// returns.
        /// </summary>
        public void AggregationList(FieldList fields) { }
        /// <summary>
        /// The join kind and table handle are ignored, so every join acts as an inner join over all
        /// record pairs; X++ outer, exists and notexists joins behave otherwise, and a notexists
        /// join here still needs a match.
        /// </summary>
        public void Join(int joinKind, Common outer, int tableHandle)
        {
            select = outer.select ?? new Select(outer);
            outer.select = select;
            select.Buffers.Add(this);
        }
        internal void SetWhere(exprNode where) => (select ??= new Select(this)).Wheres.Add(where);

        public void EndFind()
        {
            var statement = select ?? new Select(this);
            foreach (var buffer in statement.Buffers) buffer.select = null;
            statement.Run();
        }

        // The first record of the table that matches, or an empty buffer (what the stand-ins' find() methods return).
        internal static T FindFirst<T>(Func<T, bool> where) where T : Common, new()
        {
            var buffer = new T();
            var found = Session.Current.Table(typeof(T)).Cast<T>().FirstOrDefault(where);
            if (found != null) buffer.Loaded(found);
            return buffer;
        }

        public object GetFieldValue(int fieldId) => fieldId == RecIdFieldId ? RecId : Field(GetType(), fieldId)?.GetValue(this);
        public object getFieldValue(string name) => FieldNamed(GetType(), name)?.GetValue(this);
        public void SetFieldValue(string name, object value)
        {
            var field = FieldNamed(GetType(), name) ?? throw new ArgumentException($"{GetType().Name} has no field {name}.");
            field.SetValue(this, Convert(value, field.FieldType));
        }

        // The fields of a record and their values, as the client shows them.
        public static IEnumerable<(string name, object value)> FieldsOf(Common record) =>
            Fields(record.GetType()).Where(f => f.Name != nameof(RecId)).Select(f => (f.Name, f.GetValue(record) is object[] c ? "[" + c.Length + " values]" : f.GetValue(record)));

        internal static IEnumerable<FieldInfo> Fields(Type table) =>
            table.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Common) || f.Name == nameof(RecId));

        internal static FieldInfo FieldNamed(Type table, string name) =>
            table.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

        public static FieldInfo Field(Type table, int fieldId)
        {
            var id = table.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .FirstOrDefault(f => f.Name.StartsWith("__k_") && f.Name.EndsWith("_ID") && Equals(f.GetValue(null), fieldId));
            return id == null ? null : FieldNamed(table, id.Name.Substring(4, id.Name.Length - 7));
        }

        internal static object Convert(object value, Type type)
        {
            if (value == null) return DefaultOf(type);
            if (type.IsInstanceOfType(value)) return value;
            if (type.IsEnum) return Enum.ToObject(type, value is string s ? (int.TryParse(s, out var n) ? n : (int)Enum.Parse(type, s, true)) : System.Convert.ToInt32(value));
            if (type == typeof(string)) return CastHelper.ObjectToString(value);
            if (type == typeof(bool) && value is string b) return b == "1" || b.Equals("true", StringComparison.OrdinalIgnoreCase) || b.Equals("yes", StringComparison.OrdinalIgnoreCase);
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static object DefaultOf(Type type) => type == typeof(string) ? "" : type.IsValueType ? Activator.CreateInstance(type) : null;

        private sealed class Select
        {
            public readonly List<Common> Buffers = new List<Common>();
            public readonly List<exprNode> Wheres = new List<exprNode>();

            public Select(Common first) { Buffers.Add(first); }

            public bool Matches(Common buffer, Common candidate)
            {
                var row = new Dictionary<Common, Common> { [buffer] = candidate };
                return Wheres.All(w => TrueFalseHelper.TrueFalse(w.Evaluate(row)));
            }

            public void Run()
            {
                foreach (var row in Rows(0, new Dictionary<Common, Common>()))
                {
                    if (Wheres.All(w => TrueFalseHelper.TrueFalse(w.Evaluate(row))))
                    {
                        foreach (var pair in row) pair.Key.Loaded(pair.Value);
                        return;
                    }
                }
                foreach (var buffer in Buffers) buffer.Clear();
            }

            private IEnumerable<Dictionary<Common, Common>> Rows(int index, Dictionary<Common, Common> row)
            {
                if (index == Buffers.Count) { yield return new Dictionary<Common, Common>(row); yield break; }
                foreach (var record in Buffers[index].Store.ToList())
                {
                    row[Buffers[index]] = record;
                    foreach (var full in Rows(index + 1, row)) yield return full;
                }
                row.Remove(Buffers[index]);
            }
        }
    }

    // The where clause of a select: field and value nodes joined by operators (18: ==, 13: &&).
    public abstract class exprNode : XppObjectBase
    {
        internal abstract object Evaluate(IReadOnlyDictionary<Common, Common> row);
    }

    public class valueNode : exprNode
    {
        private readonly object value;
        public valueNode(object value) { this.value = value; }
        internal override object Evaluate(IReadOnlyDictionary<Common, Common> row) => value;
    }

    public class fieldExprNode : exprNode
    {
        private readonly Common buffer;
        private readonly int fieldId;
        public fieldExprNode(Common buffer, int fieldId) { this.buffer = buffer; this.fieldId = fieldId; }
        internal override object Evaluate(IReadOnlyDictionary<Common, Common> row) =>
            (row.TryGetValue(buffer, out var record) ? record : buffer).GetFieldValue(fieldId);
    }

    public class binNode : exprNode
    {
        public const int Equal = 18, And = 13;
        private readonly exprNode left, right;
        private readonly int op;
        public binNode(exprNode left, exprNode right, int op) { this.left = left; this.right = right; this.op = op; }

        /// <summary>
        /// Only == and &amp;&amp; are evaluated here, and any other operator throws, while X++
        /// where clauses also accept !=, &lt;, &gt;, &lt;=, &gt;=, || and !.
        /// </summary>
        internal override object Evaluate(IReadOnlyDictionary<Common, Common> row) => op switch
        {
            Equal => EqualHelper.Equal(left.Evaluate(row), right.Evaluate(row)),
            And => TrueFalseHelper.TrueFalse(left.Evaluate(row)) && TrueFalseHelper.TrueFalse(right.Evaluate(row)),
            _ => throw new NotSupportedException($"Operator {op} in a where clause.")
        };
    }

    public class FieldList : XppObjectBase
    {
        public readonly List<int> FieldIds = new List<int>();
        /// <summary>
        /// The aggregate argument is dropped; only the field id is kept.
        /// </summary>
        public void Add(int fieldId, int aggregate) => FieldIds.Add(fieldId);
    }

    // Table ids: each table class declares a static __k_<Table>Id.
    public static class TableIds
    {
        public static int TableId(Type table) =>
            table.GetField("__k_" + table.Name + "Id", BindingFlags.Public | BindingFlags.Static) is FieldInfo f ? System.Convert.ToInt32(f.GetValue(null)) : 0;

        public static Type TableType(int tableId) =>
            AppDomain.CurrentDomain.GetAssemblies().SelectMany(SafeTypes)
                .FirstOrDefault(t => typeof(Common).IsAssignableFrom(t) && t != typeof(Common) && TableId(t) == tableId);

        public static IEnumerable<Type> SafeTypes(Assembly assembly)
        {
            try { return assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }
    }
}
