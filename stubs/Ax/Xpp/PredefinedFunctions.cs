// Stand-in for the X++ intrinsic functions of Dynamics 365 Finance and Operations as the X++ compiler calls them
// (Microsoft.Dynamics.Ax.Xpp.PredefinedFunctions), and for label resolution (LabelHelper).
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using LACCE.Stubs.Ax;

namespace Microsoft.Dynamics.Ax.Xpp
{
    public static class PredefinedFunctions
    {
        /// <summary>
        /// The id is a case-insensitive hash of the name, brought into 1 to 100000, so two names
        /// can share an id and every name gets one, known or not, while X++ className2Id reads the
        /// id from the application's metadata; Typename2id below works the same way, and as
        /// OrdinalIgnoreCase hash codes can differ between .NET processes, these ids need not
        /// repeat from run to run.
        /// </summary>
        public static int ClassName2Id(string name) => Math.Abs(StringComparer.OrdinalIgnoreCase.GetHashCode(name)) % 100000 + 1;

        public static int Typename2id(string name) => Math.Abs(StringComparer.OrdinalIgnoreCase.GetHashCode(name)) % 100000 + 1;

        public static int Fieldname2id(int tableId, string fieldName)
        {
            if (string.Equals(fieldName, "RecId", StringComparison.OrdinalIgnoreCase)) return Common.RecIdFieldId;
            var table = TableIds.TableType(tableId);
            var id = table?.GetField("__k_" + fieldName + "_ID", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase);
            return id == null ? 0 : Convert.ToInt32(id.GetValue(null));
        }

        // strfmt("%1 of %2", a, b): %n is the n-th argument.
        public static string strfmt(string format, params object[] args)
        {
            format ??= "";
            return Regex.Replace(format, "%([1-9])", m =>
            {
                var index = m.Groups[1].Value[0] - '1';
                return args != null && index < args.Length ? Format(args[index]) : m.Value;
            });
        }

        private static string Format(object value) => value switch
        {
            null => "",
            Enum e => e.ToString(),
            double d => d.ToString("0.00", CultureInfo.InvariantCulture),
            decimal m => m.ToString("0.00", CultureInfo.InvariantCulture),
            _ => CastHelper.ObjectToString(value)
        };

        public static int Strlen(string s) => (s ?? "").Length;

        // substr(s, start, length): start is 1-based; a length past the end stops at the end.
        public static string Substr(string s, int start, int length)
        {
            s ??= "";
            if (start < 1) { length += start - 1; start = 1; }
            // A length of zero or less gives an empty string here, while X++ substr with a
            // negative length counts characters backward from start.
            if (start > s.Length || length <= 0) return "";
            return s.Substring(start - 1, Math.Min(length, s.Length - start + 1));
        }

        // strFind(s, chars, start, length): the 1-based position of the first of chars in s, 0 when none.
        public static int StrFind(string s, string chars, int start, int length)
        {
            s ??= "";
            // With a negative length the loop runs no times and 0 is returned, while X++ strFind
            // with a negative length searches backward from start.
            for (var i = Math.Max(start, 1); i <= Math.Min(s.Length, start + length - 1); i++)
                if ((chars ?? "").IndexOf(s[i - 1]) >= 0) return i;
            return 0;
        }

        public static string StrRep(string s, int count) => count <= 0 ? "" : string.Concat(Enumerable.Repeat(s ?? "", count));
        public static string Strlwr(string s) => (s ?? "").ToLowerInvariant();
        public static string Strupr(string s) => (s ?? "").ToUpperInvariant();
        public static string GetNullString() => "";

        public static int qlen(object[] container) => container?.Length ?? 0;
        // conPeek(c, n): 1-based; outside the container it is empty.
        public static object qpeek(object[] container, int index) => container != null && index >= 1 && index <= container.Length ? container[index - 1] : null;

        public static string curext() => Session.Current.Company;
        public static string curuserid() => Session.Current.UserId;
        public static string getcurrenttenant() => Session.Current.Tenant;
        public static int sessionid() => Session.Current.SessionId;

        public static binNode newBinNode(exprNode left, exprNode right, int op) => new binNode(left, right, op);
        public static exprNode newFieldExpr(Common buffer, int fieldId) => new fieldExprNode(buffer, fieldId);
        public static void Where(exprNode where, Common buffer) => buffer.SetWhere(where);

        // ttsBegin/retry bookkeeping of the compiled try/catch blocks: one session, nothing to swap out.
        private static int retryCount;
        public static int TryStart(ref IntPtr handle) => 0;
        public static int SwapOutRetryCount() { var count = retryCount; retryCount = 0; return count; }
        public static void ReplaceRetryCount(int count) => retryCount = count;
        public static void delprefix(IntPtr handle) { }
    }

    public static class LabelHelper
    {
        public static string GetLabel(string module, string id) => Labels.Text(id);
    }
}

namespace LACCE.Stubs.Ax
{
    // Label ids (@LCM45, @SYS153389) and their texts: the model's label files, and the few standard ones it uses.
    public static class Labels
    {
        private static readonly System.Collections.Generic.Dictionary<string, string> system = new System.Collections.Generic.Dictionary<string, string>
        {
            ["@SYS30842"] = "Client ID",
            ["@SYS89866"] = "%1 has not been specified.",
            ["@SYS121154"] = "Permission",
            ["@SYS153389"] = "Cannot create a record in %1 (%2). The record already exists.",
        };
        private static System.Collections.Generic.Dictionary<string, string> model;

        public static string Text(string text)
        {
            if (string.IsNullOrEmpty(text) || text[0] != '@') return text ?? "";
            if (system.TryGetValue(text, out var sys)) return sys;
            model ??= Load();
            return model.TryGetValue(text, out var own) ? own : text;
        }

        private static System.Collections.Generic.Dictionary<string, string> Load()
        {
            var labels = new System.Collections.Generic.Dictionary<string, string>();
            var folder = Metadata.Path("AxLabelFile");
            if (!System.IO.Directory.Exists(folder)) return labels;
            foreach (var file in System.IO.Directory.GetFiles(folder, "*.en-US.label.txt"))
            {
                foreach (var line in System.IO.File.ReadAllLines(file))
                {
                    var eq = line.IndexOf('=');
                    if (eq > 0 && !line.StartsWith(" ")) labels["@" + line.Substring(0, eq).Trim()] = line.Substring(eq + 1);
                }
            }
            return labels;
        }
    }
}
