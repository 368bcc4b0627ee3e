// Stand-in for the form data sources of Dynamics 365 Finance and Operations (FormObjectSet, FormDataSource,
// FormDataObject, Query, QueryRun): the records a form shows from one table, its current record (the cursor,
// one buffer whose contents follow the selection), creating, editing, saving and deleting them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class FormObjectSet : XppObjectBase
    {
        protected Common cursorBuffer;
        public Common cursor() => cursorBuffer;
    }

    public class FormDataSource : FormObjectSet
    {
        private FormRun ownerForm;
        private FormBuildDataSource build;
        private readonly List<Common> records = new List<Common>();
        private readonly Dictionary<string, FormDataObject> fieldObjects = new Dictionary<string, FormDataObject>(StringComparer.OrdinalIgnoreCase);
        private int position = -1;
        private Query formQuery;

        public FormDataSource() { }
        public FormDataSource(IntPtr handle) { }

        internal static FormDataSource Create(FormRun formRun, FormBuildDataSource build)
        {
            var nested = formRun.NestedType(build.Name, typeof(FormDataSource)) ?? formRun.NestedType(build.Name + "DataSource", typeof(FormDataSource));
            var ds = nested != null ? (FormDataSource)formRun.CreateNested(nested) : new FormDataSource();
            ds.ownerForm = formRun;
            ds.build = build;
            var table = Metadata.TableType(build.Table) ?? throw new InvalidOperationException($"Data source {build.Name}: there is no table {build.Table}.");
            ds.cursorBuffer = (Common)Activator.CreateInstance(table);
            ds.formQuery = new Query();
            ds.formQuery.addDataSource(TableIds.TableId(table));
            return ds;
        }

        public string name() => build?.Name ?? "";
        public FormRun formRun() => ownerForm;
        public int table() => cursorBuffer == null ? 0 : cursorBuffer.__tablehandle();
        internal string JoinSource => build?.JoinSource;
        public Query query() => formQuery;
        public QueryRun queryRun() => new QueryRun(formQuery);
        public IReadOnlyList<Common> Records => records;
        public int Position => position;
        public bool allowCreate() => build.AllowCreate;
        public bool allowEdit() => build.AllowEdit;
        public bool allowDelete() => build.AllowDelete;

        // Reads the records again: from the cursor's temporary data, else from the table; linked data sources
        // only take the records that belong to the current record of the data source they join.
        public virtual void executeQuery()
        {
            var keep = position >= 0 && position < records.Count ? records[position].RecId : 0;
            records.Clear();
            // Rows come from the buffer's store, not from formQuery, so ranges added through
            // query() filter nothing here, unlike Finance and Operations, where executeQuery runs
            // the query with its ranges.
            IEnumerable<Common> rows = cursorBuffer.Store.ToList();
            if (JoinSource != null && ownerForm.dataSource(JoinSource) is FormDataSource parent)
            {
                var parentValue = parent.cursor().getFieldValue(build.LinkSourceField);
                rows = parent.cursor().RecId == 0 ? Enumerable.Empty<Common>() : rows.Where(r => EqualHelper.Equal(r.getFieldValue(build.LinkField), parentValue));
            }
            records.AddRange(rows.Select(r => r.Copy()));
            var index = records.FindIndex(r => r.RecId == keep && keep != 0);
            Move(records.Count == 0 ? -1 : Math.Max(index, 0));
        }

        public void research() => executeQuery();
        public void refresh() { }
        /// <summary>
        /// Reloads the cached copy, not the table; Finance and Operations rereads the current
        /// record from the database.
        /// </summary>
        public void reread() { if (position >= 0) Move(position); }

        private void Move(int index)
        {
            position = index;
            if (index < 0) cursorBuffer.Clear(); else cursorBuffer.Loaded(records[index]);
            active();
            foreach (var child in ownerForm.DataSources.Where(d => d.JoinSource == name())) child.executeQuery();
        }

        // The user moves to another record: leave() may refuse.
        public bool Select(int index)
        {
            if (index < 0 || index >= records.Count) throw new ArgumentOutOfRangeException(nameof(index), $"{name()} has {records.Count} records.");
            if (position >= 0 && !leave()) return false;
            Move(index);
            return true;
        }

        public virtual int active() => 1;

        // super() of leave: the changes of the current record are saved.
        public virtual bool leave() => !IsChanged() || write();

        public bool IsChanged()
        {
            if (position < 0 || position >= records.Count) return false;
            var stored = records[position];
            return cursorBuffer.RecId == 0 || Common.Fields(cursorBuffer.GetType()).Any(f => !Equals(f.GetValue(cursorBuffer), f.GetValue(stored)));
        }

        /// <summary>
        /// Empty here, whereas the Finance and Operations super() of initValue calls the table's
        /// initValue.
        /// </summary>
        public virtual void initValue() { }
        /// <summary>
        /// Always true here; in Finance and Operations super() calls the table's validateWrite.
        /// </summary>
        public virtual bool validateWrite() => true;

        public virtual void create()
        {
            if (!build.AllowCreate) throw new InvalidOperationException($"New records cannot be created in {name()}.");
            if (position >= 0 && !leave()) return;
            cursorBuffer.Clear();
            if (JoinSource != null && ownerForm.dataSource(JoinSource) is FormDataSource parent)
                cursorBuffer.SetFieldValue(build.LinkField, parent.cursor().getFieldValue(build.LinkSourceField));
            initValue();
            records.Add(cursorBuffer.Copy());
            position = records.Count - 1;
            active();
        }

        public virtual bool write()
        {
            if (position < 0) return true;
            if (!validateWrite()) return false;
            // doInsert and doUpdate skip the table's insert and update methods, which the Finance
            // and Operations write calls.
            if (cursorBuffer.RecId == 0) cursorBuffer.doInsert(); else cursorBuffer.doUpdate();
            records[position] = cursorBuffer.Copy();
            return true;
        }

        public virtual void delete()
        {
            if (position < 0) return;
            if (!build.AllowDelete) throw new InvalidOperationException($"Records cannot be deleted from {name()}.");
            // doDelete skips the table's validateDelete and delete, which Finance and Operations
            // calls on a form delete.
            if (cursorBuffer.RecId != 0) cursorBuffer.doDelete();
            records.RemoveAt(position);
            Move(records.Count == 0 ? -1 : Math.Min(position, records.Count - 1));
        }

        internal void Closing()
        {
            if (IsChanged()) write();
        }

        // A value typed into a control bound to one of this data source's fields.
        internal void SetField(string field, object value)
        {
            if (position < 0) throw new InvalidOperationException($"{name()} has no record: create one first.");
            cursorBuffer.SetFieldValue(field, value);
            FieldObject(field)?.modified();
        }

        // ds.object(fieldId): the field's data object, or the form's nested class registered for the field.
        public FormDataObject @object(int fieldId)
        {
            var field = Common.Field(cursorBuffer.GetType(), fieldId);
            return field == null ? null : FieldObject(field.Name);
        }

        internal FormDataObject FieldObject(string field)
        {
            if (fieldObjects.TryGetValue(field, out var existing)) return existing;
            FormDataObject created = null;
            var implementation = ownerForm.form().dataSource(name())?.FieldImplementations.GetValueOrDefault(field);
            if (implementation != null && ownerForm.NestedType(implementation.Substring(implementation.LastIndexOf('.') + 1), typeof(FormDataObject)) is Type nested)
                created = (FormDataObject)ownerForm.CreateNested(nested);
            created ??= new FormDataObject();
            created.Bind(this, field);
            return fieldObjects[field] = created;
        }
    }

    public class FormDataObject : XppObjectBase
    {
        private FormDataSource dataSource;
        private string field;
        private bool isEnabled = true, isVisible = true;

        public FormDataObject() { }
        public FormDataObject(IntPtr handle) { }

        internal void Bind(FormDataSource ds, string fieldName) { dataSource = ds; field = fieldName; }

        public string name() => field;
        public FormDataSource datasource() => dataSource;
        public bool enabled() => isEnabled;
        public bool enabled(bool value) => isEnabled = value;
        public bool visible() => isVisible;
        public bool visible(bool value) => isVisible = value;
        /// <summary>
        /// Sets the same flag as enabled(); Finance and Operations keeps allowEdit and enabled as
        /// separate properties of the field.
        /// </summary>
        public bool allowEdit(bool value) => isEnabled = value;
        /// <summary>
        /// modified and validate do nothing here; in Finance and Operations their super() calls the
        /// table's modifiedField and validateField.
        /// </summary>
        public virtual void modified() { }
        public virtual bool validate() => true;
    }

    public class Query : XppObjectBase
    {
        internal readonly List<QueryBuildDataSource> DataSources = new List<QueryBuildDataSource>();
        public Query() { }
        public QueryBuildDataSource addDataSource(int tableId)
        {
            var ds = new QueryBuildDataSource(tableId);
            DataSources.Add(ds);
            return ds;
        }
        public QueryBuildDataSource dataSourceNo(int index) => DataSources[index - 1];
        public QueryBuildDataSource dataSourceTable(int tableId) => DataSources.FirstOrDefault(d => d.table() == tableId);
        public int dataSourceCount() => DataSources.Count;
    }

    public class QueryBuildDataSource : XppObjectBase
    {
        private readonly int tableId;
        internal readonly List<QueryBuildRange> Ranges = new List<QueryBuildRange>();
        public QueryBuildDataSource(int tableId) { this.tableId = tableId; }
        public int table() => tableId;
        public QueryBuildRange addRange(int fieldId)
        {
            var range = new QueryBuildRange(fieldId);
            Ranges.Add(range);
            return range;
        }

        // The records of the table that meet every range.
        internal IEnumerable<Common> Records()
        {
            var type = TableIds.TableType(tableId);
            return Session.Current.Table(type).Where(r => Ranges.All(q => q.Matches(r))).ToList();
        }
    }

    public class QueryBuildRange : XppObjectBase
    {
        private readonly int fieldId;
        private string rangeValue = "";
        public QueryBuildRange(int fieldId) { this.fieldId = fieldId; }
        public int field() => fieldId;
        public string value() => rangeValue;
        public string value(string v) => rangeValue = v ?? "";

        // A range value: empty (everything), or values separated by commas, each matching the field's value.
        internal bool Matches(Common record)
        {
            if (rangeValue.Length == 0) return true;
            var actual = CastHelper.ObjectToString(record.GetFieldValue(fieldId) is Enum e ? Convert.ToInt32(e) : record.GetFieldValue(fieldId));
            // Only exact, case-insensitive matches of comma-separated values count; range syntax
            // such as '..', '!', '*', '<' or '>' is not understood here, unlike Finance and
            // Operations queries.
            return rangeValue.Split(',').Select(v => v.Trim().Trim('"')).Any(v => string.Equals(v, actual, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class QueryRun : XppObjectBase
    {
        private readonly Query runQuery;
        public QueryRun(Query query) { runQuery = query; }
        public Query query() => runQuery;
    }
}
