// Stand-in for the Dynamics 365 Finance and Operations host around the forms: the user's session (settings,
// infolog, the in-memory database), the model's metadata on disk, and the bridge to whoever drives the forms
// (the client program, or a test), which answers questions and runs modal forms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Dynamics.AX.Application;
using Microsoft.Dynamics.Ax.Xpp;

namespace LACCE.Stubs.Ax
{
    // Whoever drives the forms: the client reads a person's typed lines, a test answers from a script.
    public interface IUserInterface
    {
        // A form has opened (after run()).
        void Opened(FormRun form);
        // Drive this form until it is closed (FormRun.wait()).
        void RunModal(FormRun form);
        // A question: the answer is one of the options (or free text when there are none).
        string Ask(string question, IReadOnlyList<string> options);
        // The browser is sent to this address.
        void Navigate(string url);
        // A form has closed.
        void Closed(FormRun form);
    }

    public class Session
    {
        private static Session current = new Session();
        private readonly Dictionary<Type, List<Common>> tables = new Dictionary<Type, List<Common>>();
        private long lastRecId = 5637144576;

        public static Session Current { get => current; set => current = value ?? new Session(); }

        public string BaseUrl = "https://lacce.operations.dynamics.com/";
        public string Company = "usmf";
        public string UserId = "Admin";
        public string Tenant = "contoso.onmicrosoft.com";
        public string DownloadFolder = Path.Combine(Path.GetTempPath(), "lacce-downloads");
        public bool SystemAdministrator = true;
        public bool DemoData;
        public string RequestUrl;
        public int SessionId = 1;
        public string MachineName = Environment.MachineName;
        public IUserInterface UI;
        public readonly Info Infolog = new Info();
        public readonly List<FormRun> OpenForms = new List<FormRun>();
        public readonly object Sync = new object();

        public List<Common> Table(Type table)
        {
            lock (tables)
            {
                if (!tables.TryGetValue(table, out var records))
                {
                    tables[table] = records = new List<Common>();
                    if (DemoData) DemoRecords.Fill(this, table, records);
                    SeedSessions(table, records);
                }
                return records;
            }
        }

        // The environment's sessions: this one on this machine's server, and another user's on a second server.
        private void SeedSessions(Type table, List<Common> records)
        {
            if (table == typeof(SysServerSessions))
            {
                records.Add(new SysServerSessions { ServerId = 1, AOSId = "10.0.0.4@AOS1:" + MachineName, RecId = NextRecId() });
                records.Add(new SysServerSessions { ServerId = 2, AOSId = "10.0.0.5@AOS2:OTHERAOS", RecId = NextRecId() });
            }
            else if (table == typeof(SysClientSessions))
            {
                records.Add(new SysClientSessions { SessionId = SessionId + 100, ServerId = 2, RecId = NextRecId() });
                records.Add(new SysClientSessions { SessionId = SessionId, ServerId = 1, RecId = NextRecId() });
            }
        }

        public long NextRecId() => System.Threading.Interlocked.Increment(ref lastRecId);

        internal IUserInterface Driver => UI ?? throw new InvalidOperationException("Nobody drives the forms of this session (Session.UI is not set).");

        // A deep link: <base address>?cmp=<company>&mi=<menu item>&q=...; the session remembers the address.
        public FormRun OpenUrl(string address)
        {
            var query = System.Web.HttpUtility.ParseQueryString(new Uri(address).Query);
            RequestUrl = address;
            if (query["cmp"] is string company) Company = company;
            var menuItem = query["mi"] ?? throw new ArgumentException("The address names no menu item (mi=).");
            return OpenMenuItem(menuItem.Substring(menuItem.IndexOf(':') + 1));
        }

        // open <menu item>: a display menu item runs its form, an action menu item its class's main(args).
        public FormRun OpenMenuItem(string name, Args args = null)
        {
            var item = Metadata.MenuItem(name) ?? throw new ArgumentException($"There is no menu item {name}.");
            args ??= new Args();
            args.menuItemName(name);
            if (item.EnumTypeParameter != null)
            {
                args.parmEnumType(Global.enumName2Id(item.EnumTypeParameter));
                args.parmEnum(Global.symbol2Enum(args.parmEnumType(), item.EnumParameter));
            }
            if (item.Kind == "Action")
            {
                var type = Metadata.ApplicationType(item.Object) ?? throw new ArgumentException($"There is no class {item.Object}.");
                type.GetMethod("main", BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)!.Invoke(null, new object[] { args });
                return null;
            }
            args.name(item.Object);
            var form = ClassFactory.formRunClass(args);
            form.init();
            form.run();
            return form;
        }
    }

    public class MenuItem
    {
        public string Name, Kind, Object, Label, EnumTypeParameter, EnumParameter;
    }

    // The model's metadata as it ships beside the build output: LACCE/AxForm, AxMenuItem*, AxLabelFile, AxResource.
    public static class Metadata
    {
        public static string Root = System.IO.Path.Combine(AppContext.BaseDirectory, "LACCE");

        public static string Path(params string[] parts) => System.IO.Path.Combine(new[] { Root }.Concat(parts).ToArray());

        public static MenuItem MenuItem(string name)
        {
            foreach (var kind in new[] { "Display", "Action", "Output" })
            {
                var path = Path("AxMenuItem" + kind, name + ".xml");
                if (!System.IO.File.Exists(path)) continue;
                var root = XDocument.Load(path).Root;
                return new MenuItem
                {
                    Name = (string)root.Element("Name") ?? name, Kind = kind, Object = (string)root.Element("Object") ?? name,
                    Label = (string)root.Element("Label"), EnumTypeParameter = (string)root.Element("EnumTypeParameter"),
                    EnumParameter = (string)root.Element("EnumParameter")
                };
            }
            return null;
        }

        // The host's own classes and the model's (LACCE.dll beside the program), loaded on first use.
        public static IEnumerable<Assembly> Assemblies()
        {
            if (!modelLoaded)
            {
                modelLoaded = true;
                try { Assembly.Load("LACCE"); } catch (FileNotFoundException) { }
            }
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        private static bool modelLoaded;

        public static Type FormType(string name) =>
            Assemblies().Select(a => a.GetType("Dynamics.AX.Application.Forms." + name)).FirstOrDefault(t => t != null);

        public static Type ApplicationType(string name) =>
            Assemblies().Select(a => a.GetType("Dynamics.AX.Application." + name)).FirstOrDefault(t => t != null);

        public static Type TableType(string name)
        {
            var type = ApplicationType(name);
            return type != null && typeof(Common).IsAssignableFrom(type) ? type : null;
        }
    }

    // Maps the control types of a design to their build-time and run-time classes.
    public static class ControlTypes
    {
        private static readonly Dictionary<string, (Type build, Type run)> standard = new Dictionary<string, (Type, Type)>(StringComparer.OrdinalIgnoreCase)
        {
            ["Group"] = (typeof(FormBuildGroupControl), typeof(FormGroupControl)),
            ["ButtonGroup"] = (typeof(FormBuildButtonGroupControl), typeof(FormButtonGroupControl)),
            ["Button"] = (typeof(FormBuildButtonControl), typeof(FormButtonControl)),
            ["CommandButton"] = (typeof(FormBuildButtonControl), typeof(FormButtonControl)),
            ["MenuFunctionButton"] = (typeof(FormBuildButtonControl), typeof(FormButtonControl)),
            ["ActionPane"] = (typeof(FormBuildActionPaneControl), typeof(FormGroupControl)),
            ["String"] = (typeof(FormBuildControl), typeof(FormStringControl)),
            ["StaticText"] = (typeof(FormBuildControl), typeof(FormStaticTextControl)),
            ["Window"] = (typeof(FormBuildControl), typeof(FormWindowControl)),
            ["CheckBox"] = (typeof(FormBuildControl), typeof(FormCheckBoxControl)),
            ["Tab"] = (typeof(FormBuildControl), typeof(FormTabControl)),
            ["TabPage"] = (typeof(FormBuildControl), typeof(FormTabPageControl)),
            ["Grid"] = (typeof(FormBuildControl), typeof(FormGridControl)),
            ["ListView"] = (typeof(FormBuildControl), typeof(FormListControl)),
            ["QuickFilterControl"] = (typeof(QuickFilterControlBuild), typeof(FormControl)),
        };

        public static Type BuildClass(string type) =>
            standard.TryGetValue(type, out var pair) ? pair.build : Custom(type)?.build ?? typeof(FormBuildControl);

        public static Type RunClass(string type) =>
            standard.TryGetValue(type, out var pair) ? pair.run : Custom(type)?.run ?? typeof(FormControl);

        // Custom controls: a run-time class carrying [FormControlAttribute(template, resource, build class)].
        private static (Type build, Type run)? Custom(string type)
        {
            foreach (var t in Metadata.Assemblies().SelectMany(TableIds.SafeTypes))
            {
                var attribute = t.GetCustomAttribute<FormControlAttribute>(false);
                if (attribute != null && string.Equals(attribute.Template, type, StringComparison.OrdinalIgnoreCase))
                    return (Metadata.ApplicationType(attribute.BuildClass) ?? typeof(FormBuildControl), t);
            }
            return null;
        }
    }
}

namespace Dynamics.AX.Application
{
    // [FormControlAttribute('Template', 'resource', classStr(BuildClass))] on the run-time class of a custom control.
    [AttributeUsage(AttributeTargets.Class)]
    public class FormControlAttribute : Attribute
    {
        public FormControlAttribute(string template, string resource, string buildClass) { Template = template; Resource = resource; BuildClass = buildClass; }
        public string Template { get; }
        public string Resource { get; }
        public string BuildClass { get; }
    }

    public static class ClassFactory
    {
        // The form class of args.name(), created with those args, not yet initialised.
        public static FormRun formRunClass(xArgs args)
        {
            var type = LACCE.Stubs.Ax.Metadata.FormType(args.name()) ?? throw new ArgumentException($"There is no form {args.name()}.");
            return (FormRun)Activator.CreateInstance(type, args);
        }
    }
}
