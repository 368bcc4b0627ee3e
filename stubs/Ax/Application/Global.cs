// Stand-in for the standard application classes Global, Info (the infolog), Box and the standard enums of
// Dynamics 365 Finance and Operations that the forms use.
using System;
using System.Collections.Generic;
using System.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public enum DialogBoxType
    {
        InfoBox = 0, WarnBox = 1, StopBox = 2, YesNoBox = 3, OkCancelBox = 4, YesNoCancelBox = 5, YesToAllNoToAllBox = 6,
        YesNoAxaptaForm = 7, YesNoCancelAxaptaForm = 8, YesToAllNoToAllAxaptaForm = 9,
        Information = InfoBox, Warning = WarnBox, Error = StopBox, None = 100
    }

    public enum DialogButton { No = 0, Yes = 1, Ok = 2, Cancel = 3, YesToAll = 4, NoToAll = 5 }

    public enum NoYes { No = 0, Yes = 1 }

    // The infolog: typed lines that the client prints after each command.
    public class Info : XppObjectBase
    {
        public const int InfoType = 0, WarningType = 1, ErrorType = 3;
        private readonly List<(int type, string text)> lines = new List<(int, string)>();

        public static Info Current => Session.Current.Infolog;

        public IReadOnlyList<(int type, string text)> Lines { get { lock (lines) return lines.ToList(); } }

        public void add(int type, string text) { lock (lines) lines.Add((type, text ?? "")); }
        public int line() { lock (lines) return lines.Count; }
        public void clear() { lock (lines) lines.Clear(); }

        // info.copy(from, to): the lines from..to (1-based) as a container of [type, text] containers.
        public object[] copy(int from, int to)
        {
            lock (lines)
                return lines.Skip(Math.Max(from, 1) - 1).Take(Math.Max(0, Math.Min(to, lines.Count) - Math.Max(from, 1) + 1))
                    .Select(l => (object)new object[] { l.type, l.text }).ToArray();
        }

        public static string TypeName(int type) => type switch { WarningType => "Warning", ErrorType => "Error", _ => "Info" };
    }

    public static class Global
    {
        public static void info(string text) => Info.Current.add(Info.InfoType, text);
        public static void warning(string text) => Info.Current.add(Info.WarningType, text);
        public static void error(string text) => Info.Current.add(Info.ErrorType, text);
        public static int infologLine() => Info.Current.line();

        public static bool checkFailed(string text)
        {
            // Logs an error here; the Finance and Operations checkFailed adds the text to the
            // infolog as a warning.
            error(text);
            return false;
        }

        public static bool isSystemAdministrator() => Session.Current.SystemAdministrator;
        public static string strMin() => "";
        public static bool strEndsWith(string s, string end) => (s ?? "").EndsWith(end ?? "", StringComparison.Ordinal);

        // str2con("a,b", ","): the parts of the string as a container.
        public static object[] str2con(string s, string separator) =>
            (s ?? "").Split(new[] { separator ?? "," }, StringSplitOptions.None).Cast<object>().ToArray();

        public static object[] list2Con(List list)
        {
            var items = new List<object>();
            var e = list.getEnumerator();
            while (e.Movenext()) items.Add(e.Current());
            return items.ToArray();
        }

        // queryValue(x): the text a query range takes for the value.
        public static string queryValue(object value) => value is Enum e ? Convert.ToInt32(e).ToString() : CastHelper.ObjectToString(value);

        // Enums by name: "boolean" is the X++ boolean; others are the enums in Dynamics.AX.Application.
        public static int enumName2Id(string name) => string.Equals(name, "boolean", StringComparison.OrdinalIgnoreCase) ? 1 : PredefinedFunctions.Typename2id(name);

        public static object symbol2Enum(int enumId, string symbol)
        {
            if (enumId == 1) return string.Equals(symbol, "True", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            var type = EnumType(enumId) ?? throw new ArgumentException($"No enum has the id {enumId}.");
            return Enum.Parse(type, symbol, true);
        }

        public static Type EnumType(int enumId) =>
            Metadata.Assemblies().SelectMany(TableIds.SafeTypes)
                .FirstOrDefault(t => t.IsEnum && t.Namespace == "Dynamics.AX.Application" && PredefinedFunctions.Typename2id(t.Name) == enumId);
    }

    public static class Box
    {
        /// <summary>
        /// defaultButton is ignored; in Finance and Operations it is the button preselected in the
        /// dialog.
        /// </summary>
        public static DialogButton yesNo(string text, DialogButton defaultButton) =>
            string.Equals(Session.Current.Driver.Ask(text, new[] { "Yes", "No" }), "Yes", StringComparison.OrdinalIgnoreCase) ? DialogButton.Yes : DialogButton.No;

        public static DialogButton info(string text) { Session.Current.Driver.Ask(text, new[] { "OK" }); return DialogButton.Ok; }
        public static DialogButton warning(string text) { Session.Current.Driver.Ask(text, new[] { "OK" }); return DialogButton.Ok; }
    }
}
