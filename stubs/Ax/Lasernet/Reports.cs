// Stand-in for the Lasernet Connector base model's reports: the report setup (LACReport, its origin: an SSRS
// report with parameters or a class with a query), the default ranges kept per report and form (LACArchiveForms),
// the preview of those ranges in a form group (LACRangesPreviewBase, LACIDataSourcePreview), the connections
// (LACConnection, LACConnectionType) and setup fields whose values may be expressions (LACFieldsWithExpression).
using System;
using System.Collections.Generic;
using System.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public enum LACReportOriginType { Report = 0, Class = 1 }

    public class LACReport : Common
    {
        public const int __k_LACReportId = 60601;
        public const int __k_ReportName_ID = 1, __k_OriginType_ID = 2, __k_Ranges_ID = 3;

        public string ReportName = "";
        public LACReportOriginType OriginType;
        // The report's parameters (origin Report) or its query's range fields as Table.Field (origin Class), comma-separated.
        public string Ranges = "";

        // The name find() was asked for (not a field): what an empty record names when there is no such report.
        internal string NameAsked = "";

        public static LACReport find(string _reportName)
        {
            var report = Common.FindFirst<LACReport>(r => string.Equals(r.ReportName, _reportName, StringComparison.OrdinalIgnoreCase));
            report.NameAsked = _reportName ?? "";
            return report;
        }

        public LACReportOrigin reportOrigin() => LACReportOrigin.construct(this);

        // The report's ranges with the values they take for that form (the defaults kept for it); all, or those with a value.
        public static Map getContextValueSources(string _reportName, string _formName, bool _onlyWithValue)
        {
            var ranges = new Map(Types.String, Types.String);
            var defaults = LACArchiveForms.find(_reportName, _formName).defaultClassRanges();
            foreach (var name in find(_reportName).reportOrigin().rangeNames())
            {
                var value = defaults.exists(name) ? CastHelper.ObjectToString(defaults.lookup(name)) : "";
                if (!_onlyWithValue || value.Length > 0) ranges.insert(name, value);
            }
            return ranges;
        }
    }

    public class LACReportOrigin : XppObjectBase
    {
        protected LACReport report;

        public static LACReportOrigin construct(LACReport _report) =>
            _report.OriginType == LACReportOriginType.Class ? new LACReportOrigin_Class { report = _report } : new LACReportOrigin { report = _report };

        public LACReport getLACReport() => report;

        internal IEnumerable<string> rangeNames() => report.Ranges.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        // Asks for the default value of each range (now: defaultRanges) and keeps them in the archive form record,
        // which is created for the report (no form) when there is none yet.
        public void reportParameter_promptDefaultRanges(LACArchiveForms _archiveForms, Map _defaultRanges)
        {
            if (report.RecId == 0) { Global.error($"Report '{report.NameAsked}' does not exist."); return; }
            var values = new List<object>();
            foreach (var name in rangeNames())
            {
                var now = _defaultRanges.exists(name) ? CastHelper.ObjectToString(_defaultRanges.lookup(name)) : "";
                var answer = Session.Current.Driver.Ask($"Default range of {name} for report {report.ReportName} (now: {(now.Length > 0 ? now : "any")})", new string[0]);
                values.Add(new object[] { name, answer?.Trim() ?? "" });
            }
            if (_archiveForms.RecId == 0)
            {
                var existing = LACArchiveForms.find(report.ReportName, "");
                if (existing.RecId != 0) _archiveForms.data(existing); else _archiveForms.ReportName = report.ReportName;
            }
            _archiveForms.DefaultRanges = values.ToArray();
            if (_archiveForms.RecId == 0) _archiveForms.insert(); else _archiveForms.update();
        }
    }

    public class LACReportOrigin_Class : LACReportOrigin
    {
        public LACReportOriginSource originSource() => new LACReportOriginSource(this);
    }

    // What a class-origin report reads: the tables of its query.
    public class LACReportOriginSource : XppObjectBase
    {
        private readonly LACReportOrigin origin;
        internal LACReportOriginSource(LACReportOrigin origin) { this.origin = origin; }

        public Microsoft.Dynamics.Ax.Xpp.Array dataSourceArray()
        {
            var tables = new Microsoft.Dynamics.Ax.Xpp.Array(Types.Integer);
            var i = 0;
            foreach (var table in origin.rangeNames().Select(n => n.Split('.')[0]).Distinct(StringComparer.OrdinalIgnoreCase))
                tables.value(++i, TableIds.TableId(Metadata.TableType(table)));
            return tables;
        }
    }

    // The defaults of a report printed from a form (FormName empty: the report's own): ranges as [name, value] pairs.
    public class LACArchiveForms : Common
    {
        public const int __k_LACArchiveFormsId = 60602;
        public const int __k_ReportName_ID = 1, __k_FormName_ID = 2, __k_DefaultRanges_ID = 3;

        public string ReportName = "";
        public string FormName = "";
        public object[] DefaultRanges = new object[0];

        public static LACArchiveForms find(string _reportName, string _formName) =>
            Common.FindFirst<LACArchiveForms>(a => string.Equals(a.ReportName, _reportName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(a.FormName, _formName, StringComparison.OrdinalIgnoreCase));

        public object[] defaultQueryValueRangePack() => DefaultRanges ?? new object[0];

        public Map defaultClassRanges()
        {
            var ranges = new Map(Types.String, Types.String);
            foreach (object[] pair in defaultQueryValueRangePack()) ranges.insert(pair[0], pair[1]);
            return ranges;
        }

        // The query of a class-origin report with the default ranges set.
        public Query defaultQuery()
        {
            var query = new Query();
            if (LACReport.find(ReportName).reportOrigin() is LACReportOrigin_Class origin)
            {
                var tables = origin.originSource().dataSourceArray();
                for (var i = 1; i <= tables.lastIndex(); i++) query.addDataSource((int)tables.value(i));
                foreach (object[] pair in defaultQueryValueRangePack())
                {
                    var name = CastHelper.ObjectToString(pair[0]).Split('.');
                    var ds = name.Length == 2 ? query.dataSourceTable(TableIds.TableId(Metadata.TableType(name[0]))) : null;
                    ds?.addRange(PredefinedFunctions.Fieldname2id(ds.table(), name[1])).value(CastHelper.ObjectToString(pair[1]));
                }
            }
            return query;
        }
    }

    // Extensible: models add values through ExtensibleEnumValues.
    public enum LACConnectionType { Lasernet = 0 }

    public static partial class ExtensibleEnumValues
    {
        // The LACCE model's value of LACConnectionType (here, since C# cannot split a class across assemblies).
        public static class LACConnectionType_LACCRMExtension_Values
        {
            public static readonly LACConnectionType CRM = (LACConnectionType)1;
        }
    }

    public class LACConnection : Common
    {
        public const int __k_LACConnectionId = 60603;
        public const int __k_ConnectionId_ID = 1, __k_InstanceName_ID = 2, __k_ConnectionType_ID = 3;

        public string ConnectionId = "";
        public string InstanceName = "";
        public LACConnectionType ConnectionType;
    }

    // A form (or anything) whose report ranges can be previewed.
    public interface LACIDataSourcePreview
    {
        Map parmRanges(Map _ranges, bool _useDefaultRanges);
        string parmReportName(string _reportName, bool _useDefaultReportName);
    }

    // Shows ranges in a form group, one static text a range that has a value: a query's ranges, or a report's parameters.
    public class LACRangesPreviewBase : XppObjectBase
    {
        private FormGroupControl group;
        private Query query;
        private string rangesPackMethod;
        private LACIDataSourcePreview source;

        // _rangesPackMethod: the method of the group's form that packs the ranges ([name, value] pairs) of the query's tables.
        public static LACRangesPreviewBase newPreview(Query _query, FormGroupControl _group, string _rangesPackMethod) =>
            new LACRangesPreviewBase { query = _query, group = _group, rangesPackMethod = _rangesPackMethod };

        public static LACRangesPreviewBase newPreview(LACIDataSourcePreview _source, FormGroupControl _group) =>
            new LACRangesPreviewBase { source = _source, group = _group };

        public void updatePreview()
        {
            var lines = new List<string>();
            if (query != null)
            {
                var form = group.formRun();
                var pack = (object[])FormRun.MethodNamed(form, rangesPackMethod).Invoke(form, new object[0]);
                var tables = Enumerable.Range(1, query.dataSourceCount()).Select(i => TableIds.TableType(query.dataSourceNo(i).table()).Name).ToList();
                foreach (object[] pair in pack)
                {
                    var name = CastHelper.ObjectToString(pair[0]);
                    var value = CastHelper.ObjectToString(pair[1]);
                    if (value.Length > 0 && tables.Contains(name.Split('.')[0], StringComparer.OrdinalIgnoreCase)) lines.Add($"{name} = {value}");
                }
            }
            else
            {
                var ranges = source.parmRanges(null, true);
                foreach (var name in LACReport.find(source.parmReportName(null, true)).reportOrigin().rangeNames())
                    if (ranges.exists(name) && CastHelper.ObjectToString(ranges.lookup(name)).Length > 0) lines.Add($"{name} = {ranges.lookup(name)}");
            }
            show(lines);
        }

        private void show(List<string> lines)
        {
            var form = group.formRun();
            for (var i = 1; ; i++)
            {
                var name = group.name() + "_" + i;
                var text = form.control(name) as FormStaticTextControl;
                if (text == null && i > lines.Count) return;
                if (text == null)
                {
                    var build = FormBuildControl.Create("StaticText", form.form());
                    build.name(name);
                    form.CreateControl(build, group);
                    text = (FormStaticTextControl)form.control(name);
                }
                text.text(i <= lines.Count ? lines[i - 1] : "");
                text.visible(i <= lines.Count);
            }
        }
    }

    // Setup fields whose values may be expressions over the report's data: each symbol is kept in a field of the
    // record; the form registers the control that edits it and says which report the expressions are about.
    public class LACFieldsWithExpression : XppObjectBase
    {
        private readonly Dictionary<string, int> fields = new Dictionary<string, int>();
        private readonly Dictionary<string, FormStringControl> controls = new Dictionary<string, FormStringControl>();
        private string reportName = "";

        public void addField(string _symbol, int _fieldId) => fields[_symbol] = _fieldId;
        public void registerFormField(string _symbol, FormStringControl _control) => controls[_symbol] = _control;
        public string parmReportName(string _reportName) => reportName = _reportName ?? "";

        // Edit method body: sets the symbol's field of the record when _set, and returns its value.
        public object editField(string _symbol, Common _record, bool _set, string _value)
        {
            var field = Common.Field(_record.GetType(), fields[_symbol]).Name;
            if (_set) _record.SetFieldValue(field, _value);
            return _record.getFieldValue(field);
        }
    }
}
