// Stand-in for the X++ runtime of Dynamics 365 Finance and Operations (Microsoft.Dynamics.Ax.Xpp):
// the object root, the compiler's metadata attributes, cast and truthiness helpers, and the tracing,
// extension and debugger hooks of generated code, which do nothing here because there are no extensions.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Dynamics.Ax.Xpp
{
    public class XppObjectBase
    {
        public XppObjectBase VerifyKernelClass() => this;

        public static object GetInfologVar() => global::Dynamics.AX.Application.Info.Current;
    }

    public enum CompilerElementType { Form, FormClass, FormRun, Class, Table }

    [AttributeUsage(AttributeTargets.Class)]
    public class CompilerTypeAttribute : Attribute
    {
        public CompilerTypeAttribute(CompilerElementType type) { Type = type; }
        public CompilerElementType Type { get; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class OptionalParameterGeneratedMethodAttribute : Attribute { }

    public enum Types { Void, String, Integer, Real, Date, Enum, Container, Record, Class, UtcDateTime, Int64, Guid, AnyType }

    public enum XppEventHandlerCalledWhen { Pre, Post }

    public enum ColumnsMode { Auto, Fixed, Fill }

    public delegate void XppPrePostDelegate(XppPrePostArgs args);

    public class XppPrePostArgs
    {
        private readonly Dictionary<string, object> args = new Dictionary<string, object>();

        public XppPrePostArgs(object thisObject) { ThisObject = thisObject; }
        public object ThisObject { get; }
        public XppEventHandlerCalledWhen CalledWhen { get; private set; }
        public void setCalledWhen(XppEventHandlerCalledWhen when) => CalledWhen = when;
        public void addArg(string name, object value) => args[name] = value;
        public void setArg(string name, object value) => args[name] = value;
        public object getArg(string name) => args.TryGetValue(name, out var v) ? v : null;
        public object getThis() => ThisObject;
        public object ReturnValue { get; private set; }
        public void setReturnValue(object value) => ReturnValue = value;
        public object getReturnValue() => ReturnValue;
    }

    public static class CastHelper
    {
        public static bool ToBoolean(object value) => TrueFalseHelper.TrueFalse(value);

        public static int ObjectToInt(object value) => value switch
        {
            null => 0,
            int i => i,
            Enum e => Convert.ToInt32(e, CultureInfo.InvariantCulture),
            bool b => b ? 1 : 0,
            string s => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : 0,
            _ => Convert.ToInt32(value, CultureInfo.InvariantCulture)
        };

        public static string ObjectToString(object value) => value switch
        {
            null => "",
            string s => s,
            _ => Convert.ToString(value, CultureInfo.InvariantCulture)
        };

        public static object[] ObjectToContainer(object value) => value as object[] ?? ContainerHelper.connull;
    }

    public static class TrueFalseHelper
    {
        public static bool TrueFalse(object value) => value switch
        {
            null => false,
            bool b => b,
            string s => s.Length > 0,
            object[] c => c.Length > 0,
            Enum e => Convert.ToInt64(e, CultureInfo.InvariantCulture) != 0,
            Common record => record.RecId != 0,
            IConvertible n when value.GetType().IsPrimitive => n.ToDouble(CultureInfo.InvariantCulture) != 0,
            _ => true
        };
    }

    public static class ContainerHelper
    {
        public static readonly object[] connull = new object[0];
    }

    public static class EqualHelper
    {
        public static bool Equal(object a, object b)
        {
            if (a is Enum || b is Enum) return CastHelper.ObjectToInt(a) == CastHelper.ObjectToInt(b);
            // X++ compares strings without regard to case.
            return Equals(a ?? "", b ?? "") || string.Equals(CastHelper.ObjectToString(a), CastHelper.ObjectToString(b), StringComparison.OrdinalIgnoreCase);
        }
    }

    public static class EdtHelper
    {
        // Extended data types and their string sizes; a string assigned to a field of that type is cut to it.
        private static readonly Dictionary<string, int> sizes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            ["SysAADClientId"] = 40, ["LACClientSecret"] = 255, ["URL"] = 255, ["MenuItemName"] = 40, ["LACReportName"] = 60, ["LACDisplayValue"] = 255,
        };

        /// <summary>
        /// Only the type names listed above are cut; any other name leaves the string whole,
        /// whereas the X++ runtime cuts a string to the size its extended data type has in
        /// metadata.
        /// </summary>
        public static string GetEdtStringTruncated(string value, string edt)
        {
            value ??= "";
            return sizes.TryGetValue(edt, out var size) && value.Length > size ? value.Substring(0, size) : value;
        }
    }

    public static class ExtensionClassDebugSupport
    {
        public static object GetExtensionsOnObject(Type type, object instance) => null;
    }

    public static class FormExtensionDataMethodResolver
    {
        public static Action<global::Dynamics.AX.Application.xFormRun> CreateFunctionForRegisteringExtensionDataMethodsUsedByFormExtensions(string formName) => formRun => { };
    }

    public static class ReflectionCallHelper
    {
        public static void TrackFormInitializationMethodStarted(string method, object formRun) { }
        public static void TrackFormInitializationMethodEnded(string method, object formRun) { }
        public static IDisposable DisposableInitExtDesignETWEvent() => new Nothing();

        private sealed class Nothing : IDisposable { public void Dispose() { } }
    }
}

namespace Microsoft.Dynamics.AX.XppExecutionTraces
{
    public static class Microsoft_Dynamics_AX_XppExecutionTraces
    {
        public static void WriteEventXppMethodEnter(string source, string method, uint line) { }
        public static void WriteEventXppMethodExit(string source, string method, uint line) { }
    }
}

namespace Microsoft.Dynamics.Ax.Xpp
{
    // A form variable marked [FormObservable]: the form's controls follow its value.
    public class FormObservable<T>
    {
        public T Value { get; set; }
    }

    // Table metadata: the label of a table ([Description] on its class, else its name).
    public class DictTable : XppObjectBase
    {
        private readonly Type table;
        public DictTable(int tableId) { table = TableIds.TableType(tableId); }
        public string Label() => table?.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false) is object[] a && a.Length > 0
            ? LACCE.Stubs.Ax.Labels.Text(((System.ComponentModel.DescriptionAttribute)a[0]).Description) : table?.Name ?? "";
        public string name() => table?.Name ?? "";
    }
}

namespace Dynamics.AX.Application
{
    // Field metadata: the label of a field ([Description] on the field, else its name).
    public class DictField : Microsoft.Dynamics.Ax.Xpp.XppObjectBase
    {
        private readonly System.Reflection.FieldInfo field;
        public DictField(int tableId, int fieldId) { field = Microsoft.Dynamics.Ax.Xpp.Common.Field(Microsoft.Dynamics.Ax.Xpp.TableIds.TableType(tableId), fieldId); }
        public string label() => field?.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false) is object[] a && a.Length > 0
            ? LACCE.Stubs.Ax.Labels.Text(((System.ComponentModel.DescriptionAttribute)a[0]).Description) : field?.Name ?? "";
        public string name() => field?.Name ?? "";
    }
}
