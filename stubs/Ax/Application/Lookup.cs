// Stand-in for the standard application class SysTableLookup of Dynamics 365 Finance and Operations: a lookup
// that offers the records of a query (some of their fields) and puts the picked record's return field into the
// control, as if the user had typed it.
using System;
using System.Collections.Generic;
using System.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class SysTableLookup : XppObjectBase
    {
        private int tableId;
        private FormControl callingControl;
        private Query query;
        private readonly List<int> fields = new List<int>();
        private int returnField;

        public static SysTableLookup newParameters(int _tableId, FormControl _callingControl, bool _useLookupValue = true) =>
            new SysTableLookup { tableId = _tableId, callingControl = _callingControl };

        public void addLookupfield(int _fieldId, bool _returnItem = false)
        {
            fields.Add(_fieldId);
            if (_returnItem || returnField == 0) returnField = _fieldId;
        }

        public void parmQuery(Query _query) => query = _query;

        public void performFormLookup()
        {
            if (query == null) { query = new Query(); query.addDataSource(tableId); }
            var table = TableIds.TableType(tableId);
            var records = query.dataSourceTable(tableId).Records().ToList();
            var options = records.Select(r => string.Join(" | ", fields.Select(f => CastHelper.ObjectToString(r.GetFieldValue(f))))).ToList();
            var header = string.Join(" | ", fields.Select(f => Common.Field(table, f)?.Name));
            var answer = Session.Current.Driver.Ask($"Lookup {(callingControl.label().Length > 0 ? callingControl.label() : callingControl.name())}: {header}", options);
            var index = options.FindIndex(o => string.Equals(o, answer, StringComparison.OrdinalIgnoreCase));
            if (index >= 0) callingControl.Set(CastHelper.ObjectToString(records[index].GetFieldValue(returnField)));
        }
    }
}
