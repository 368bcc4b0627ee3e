// Stand-in for the build-time form objects of Dynamics 365 Finance and Operations (Form, FormBuildDesign,
// FormBuild*Control, FormBuildDataSource): the design of a form, read from the model's AxForm/<Form>.xml,
// which the form's own code may change (addControlEx) before the form runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class Form : XppObjectBase
    {
        private readonly string formName;
        private readonly FormBuildDesign formDesign;
        private readonly List<FormBuildDataSource> dataSources = new List<FormBuildDataSource>();

        private Form(string name, XElement root)
        {
            formName = name;
            foreach (var ds in root.Element("DataSources")?.Elements("DataSource") ?? Enumerable.Empty<XElement>())
                dataSources.Add(new FormBuildDataSource(ds));
            formDesign = new FormBuildDesign(this, root.Element("Design") ?? new XElement("Design"));
        }

        internal static Form Load(string name)
        {
            var path = Metadata.Path("AxForm", name + ".xml");
            if (!System.IO.File.Exists(path)) throw new InvalidOperationException($"Form {name} has no design ({path}).");
            return new Form(name, XDocument.Load(path).Root);
        }

        public string name() => formName;
        public FormBuildDesign design() => formDesign;
        public FormBuildDataSource dataSource(string name) => dataSources.FirstOrDefault(d => d.name() == name);
        public int dataSourceCount() => dataSources.Count;
        internal IReadOnlyList<FormBuildDataSource> DataSources => dataSources;
    }

    public class FormBuildDataSource : XppObjectBase
    {
        internal readonly Dictionary<string, string> FieldImplementations = new Dictionary<string, string>();
        internal readonly string Name, Table, JoinSource, LinkField, LinkSourceField;
        internal readonly bool AllowCreate, AllowEdit, AllowDelete;

        internal FormBuildDataSource(XElement element)
        {
            Name = (string)element.Attribute("Name");
            Table = (string)element.Attribute("Table") ?? Name;
            JoinSource = (string)element.Attribute("JoinSource");
            LinkField = (string)element.Attribute("LinkField");
            LinkSourceField = (string)element.Attribute("LinkSourceField") ?? LinkField;
            AllowCreate = (string)element.Attribute("AllowCreate") != "No";
            AllowEdit = (string)element.Attribute("AllowEdit") != "No";
            AllowDelete = (string)element.Attribute("AllowDelete") != "No";
        }

        public string name() => Name;
        public int table() => TableIds.TableId(Metadata.TableType(Table));
        public void RegisterXppDataFieldILImplementation(string field, string implementation) => FieldImplementations[field] = implementation;
    }

    public class FormBuildControl : XppObjectBase
    {
        internal readonly Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<FormBuildControl> Children = new List<FormBuildControl>();
        internal FormBuildControl Parent;
        internal Form Form;
        internal string ControlType = "Group";

        internal string Prop(string name) => Properties.TryGetValue(name, out var v) ? v : null;

        public string name() => Prop("Name") ?? "";
        public void name(string value) => Properties["Name"] = value;
        public void autoDeclaration(bool value) => Properties["AutoDeclaration"] = value ? "Yes" : "No";
        public void width(int mode, int value) => Properties["Width"] = value.ToString();
        public void visible(bool value) => Properties["Visible"] = value ? "Yes" : "No";
        public void text(string value) => Properties["Text"] = value;
        public void label(string value) => Properties["Label"] = value;
        public void RegisterXppILImplementation(string implementation) { }

        // The first control of that name in this control's subtree.
        public FormBuildControl control(string name)
        {
            foreach (var child in Children)
            {
                if (string.Equals(child.name(), name, StringComparison.OrdinalIgnoreCase)) return child;
                var found = child.control(name);
                if (found != null) return found;
            }
            return null;
        }

        public FormBuildControl addControlEx(string type, string name, FormBuildControl before, bool addAfter)
        {
            var control = Create(type, Form);
            control.name(name);
            control.Parent = this;
            var index = before == null ? -1 : Children.IndexOf(before);
            if (index < 0) Children.Add(control); else Children.Insert(addAfter ? index + 1 : index, control);
            return control;
        }

        public FormBuildControl addControl(string type, string name) => addControlEx(type, name, null, false);

        internal static FormBuildControl Create(string type, Form form)
        {
            var buildType = ControlTypes.BuildClass(type);
            var control = (FormBuildControl)Activator.CreateInstance(buildType, true);
            control.ControlType = type;
            control.Form = form;
            return control;
        }

        internal void Read(XElement element)
        {
            foreach (var attribute in element.Attributes()) if (attribute.Name != "Type") Properties[attribute.Name.LocalName] = attribute.Value;
            foreach (var child in element.Elements("Control"))
            {
                var control = Create((string)child.Attribute("Type") ?? "Group", Form);
                control.Parent = this;
                control.Read(child);
                Children.Add(control);
            }
        }
    }

    public class FormBuildDesign : FormBuildControl
    {
        internal FormBuildDesign(Form form, XElement element)
        {
            Form = form;
            ControlType = "Design";
            Read(element);
        }

        // design.addControlEx(type, name, parent): a new control at the end of parent (or of the design).
        public FormBuildControl addControlEx(string type, string name, FormBuildControl parent) =>
            (parent ?? this).addControlEx(type, name, null, false);

        public void caption(string value) => Properties["Caption"] = value;
        public string caption() => Prop("Caption") ?? "";
        public void style(int value) => Properties["Style"] = value.ToString();
    }

    public class FormBuildGroupControl : FormBuildControl { }
    public class FormBuildButtonGroupControl : FormBuildControl { }
    public class FormBuildButtonControl : FormBuildControl { }
    public class FormBuildActionPaneControl : FormBuildControl { }

    public class QuickFilterControlBuild : FormBuildControl
    {
        public void targetControlName(string name) => Properties["TargetControlName"] = name;
    }
}
