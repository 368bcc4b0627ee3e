// Stand-in for the Dynamics 365 Finance and Operations web client: it starts a session with the user's settings,
// opens menu items, forms and deep-link addresses, and takes typed commands from standard input, one a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Dynamics.AX.Application;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace LACCE.Stubs.Client
{
    public static class Program
    {
        public const string Usage = "usage: Client [--base-url URL] [--company ID] [--tenant NAME] [--downloads DIR] [--admin yes|no]";

        public static int Main(string[] args)
        {
            var session = new Session { DemoData = true };
            for (var i = 0; i < args.Length; i++)
            {
                var value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--base-url": session.BaseUrl = value.EndsWith("/") ? value : value + "/"; i++; break;
                    case "--company": session.Company = value; i++; break;
                    case "--tenant": session.Tenant = value; i++; break;
                    case "--downloads": session.DownloadFolder = Path.GetFullPath(value); i++; break;
                    case "--admin": session.SystemAdministrator = value == "yes"; i++; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            Session.Current = session;
            var client = new WebClient(session, Console.In, Console.Out);
            session.UI = client;
            Console.WriteLine($"Finance and Operations at {session.BaseUrl} (company {session.Company}, tenant {session.Tenant}); downloads go to {session.DownloadFolder}.");
            Console.WriteLine("Commands: open <menu item>, url <address>, show, set <control> <text>, click <control>, lookup <control>, new, save, delete, select <data source> <row>, ok, cancel, close, quit.");
            client.Run();
            return 0;
        }
    }

    public class WebClient : IUserInterface
    {
        private readonly Session session;
        private readonly TextReader input;
        private readonly TextWriter output;
        private readonly Queue<string> pushedBack = new Queue<string>();
        private int printedInfolog;
        private bool quit;

        public WebClient(Session session, TextReader input, TextWriter output)
        {
            this.session = session;
            this.input = input;
            this.output = TextWriter.Synchronized(output);
        }

        public void Run()
        {
            while (!quit && ReadLine() is string line)
                Execute(line);
            lock (session.Sync) foreach (var form in session.OpenForms.ToList()) form.close();
        }

        // Reads the next line without holding the session, so that timers (auto-close) can run meanwhile.
        private string ReadLine()
        {
            if (pushedBack.Count > 0) return pushedBack.Dequeue();
            var depth = 0;
            while (Monitor.IsEntered(session.Sync)) { Monitor.Exit(session.Sync); depth++; }
            try { return input.ReadLine(); }
            finally { for (var i = 0; i < depth; i++) Monitor.Enter(session.Sync); }
        }

        private FormRun Top => session.OpenForms.LastOrDefault(f => !f.closed());

        public void Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return;
            output.WriteLine("> " + line);
            var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            var command = parts[0].ToLowerInvariant();
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            lock (session.Sync)
            {
                try
                {
                    Do(command, rest);
                }
                catch (Exception e)
                {
                    while (e.InnerException != null && e is System.Reflection.TargetInvocationException) e = e.InnerException;
                    output.WriteLine("Error: " + e.Message);
                }
                PrintInfolog();
            }
        }

        private void Do(string command, string rest)
        {
            switch (command)
            {
                case "open": session.OpenMenuItem(rest); break;
                case "url": session.OpenUrl(rest); break;
                case "show": Show(Form()); break;
                case "set":
                    var setParts = rest.Split(' ', 2);
                    Control(setParts[0]).Set(setParts.Length > 1 ? setParts[1] : "");
                    break;
                case "click": Control(rest).Click(); break;
                case "lookup": Control(rest).Lookup(); break;
                case "new": DataSource(rest).create(); break;
                case "save":
                    foreach (var ds in Form().DataSources.Where(d => d.IsChanged())) ds.write();
                    break;
                case "delete": DataSource(rest).delete(); break;
                case "select":
                    var selectParts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (selectParts.Length != 2 || !int.TryParse(selectParts[1], out var row)) throw new ArgumentException("select <data source> <row>");
                    DataSource(selectParts[0]).Select(row - 1);
                    break;
                case "ok": Form().closeOk(); break;
                case "cancel": Form().closeCancel(); break;
                case "close": Form().close(); break;
                case "quit": quit = true; break;
                default: throw new ArgumentException($"Unknown command {command}.");
            }
        }

        private FormRun Form() => Top ?? throw new InvalidOperationException("No form is open.");

        private FormControl Control(string name) =>
            Form().control(name) ?? throw new ArgumentException($"{Form().name()} has no control {name}.");

        private FormDataSource DataSource(string name) =>
            (string.IsNullOrEmpty(name) ? Form().dataSource() : Form().dataSource(name) as FormDataSource)
            ?? throw new ArgumentException($"{Form().name()} has no data source {name}.");

        private void PrintInfolog()
        {
            var lines = session.Infolog.Lines;
            for (; printedInfolog < lines.Count; printedInfolog++)
                output.WriteLine($"{Info.TypeName(lines[printedInfolog].type)}: {lines[printedInfolog].text}");
        }

        public void Show(FormRun form)
        {
            output.WriteLine($"Form {form.name()}: {form.design().caption()}");
            var shown = new HashSet<FormDataSource>();
            foreach (var control in form.Controls.Where(c => c.parentControl() == null)) ShowControl(control, "  ", shown);
            foreach (var ds in form.DataSources.Where(d => !shown.Contains(d)))
            {
                output.WriteLine($"Data source {ds.name()}: {ds.Records.Count} record(s)");
                for (var i = 0; i < ds.Records.Count; i++)
                {
                    var record = i == ds.Position ? ds.cursor() : ds.Records[i];
                    var fields = Common.FieldsOf(record).Select(f => $"{f.name}={f.value}");
                    output.WriteLine($"  {(i == ds.Position ? ">" : " ")} {i + 1}: {string.Join(", ", fields)}");
                }
            }
        }

        private void ShowControl(FormControl control, string indent, HashSet<FormDataSource> shown)
        {
            var state = (control.visible() ? "" : " [hidden]") + (control.enabled() ? "" : " [disabled]") + (control.formRun().Focused == control ? " [focus]" : "");
            var value = control is FormGridControl ? "" : control.DisplayValue();
            var label = control.label();
            output.WriteLine($"{indent}{control.name()} ({control.ControlType}){(label.Length > 0 ? " \"" + label + "\"" : "")}{state}{(value.Length > 0 ? ": " + value : "")}");
            var ds = control is FormGridControl ? control.Children.Select(c => c.dataSourceObject()).FirstOrDefault(d => d != null) : null;
            if (ds == null)
            {
                if (control.visible()) foreach (var child in control.Children) ShowControl(child, indent + "  ", shown);
                return;
            }
            // A grid: a line per record of its data source, the current one marked, with the visible columns.
            shown.Add(ds);
            var columns = control.Children.Where(c => c.visible()).ToList();
            output.WriteLine($"{indent}  {string.Join(" | ", columns.Select(c => c.label().Length > 0 ? c.label() : c.name()))}");
            for (var i = 0; i < ds.Records.Count; i++)
            {
                var record = i == ds.Position ? ds.cursor() : ds.Records[i];
                output.WriteLine($"{indent}  {(i == ds.Position ? ">" : " ")} {i + 1}: {string.Join(" | ", columns.Select(c => c.ValueFor(record)))}");
            }
        }

        public void Opened(FormRun form)
        {
            output.WriteLine($"Opened {form.name()}: {form.design().caption()}");
            PrintInfolog();
        }

        public void Closed(FormRun form)
        {
            output.WriteLine($"Closed {form.name()}{(form.closedOk() ? " (OK)" : "")}");
        }

        public void RunModal(FormRun form)
        {
            PrintInfolog();
            while (!form.closed())
            {
                var line = ReadLine();
                if (line == null) { form.closeCancel(); return; }
                if (form.closed()) { pushedBack.Enqueue(line); return; }
                Execute(line);
                if (quit) { form.closeCancel(); return; }
            }
        }

        /// <summary>
        /// Unlike a dialog in the web client, which only lets the user pick one of its buttons,
        /// typed text that matches no option by number or name is returned unchanged.
        /// </summary>
        public string Ask(string question, IReadOnlyList<string> options)
        {
            PrintInfolog();
            output.WriteLine($"? {question}");
            for (var i = 0; i < options.Count; i++) output.WriteLine($"  {i + 1}: {options[i]}");
            var answer = (ReadLine() ?? "").Trim();
            output.WriteLine("> " + answer);
            if (int.TryParse(answer, out var n) && n >= 1 && n <= options.Count) return options[n - 1];
            return options.FirstOrDefault(o => string.Equals(o, answer, StringComparison.OrdinalIgnoreCase)) ?? answer;
        }

        /// <summary>
        /// The address is only printed; no browser page is opened or followed.
        /// </summary>
        public void Navigate(string url) => output.WriteLine("Browser: " + url);
    }
}
