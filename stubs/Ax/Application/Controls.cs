// Stand-in for the run-time form controls of Dynamics 365 Finance and Operations (FormControl and the Form*Control
// classes): each holds its value, visibility and state, is bound to a data source field or a data method where the
// design says so, and is driven by the client (set, click, lookup) through the same virtual methods D365 calls.
using System;
using System.Collections.Generic;
using System.Linq;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class FormControl : XppObjectBase
    {
        private FormRun ownerForm;
        private FormBuildControl build;
        private FormControl parent;
        private readonly List<FormControl> children = new List<FormControl>();
        private bool isVisible = true, isEnabled = true;
        private string labelText, textValue;
        private int controlNumber;

        public FormControl() { }
        public FormControl(IntPtr handle) { }

        internal static FormControl Create(FormRun formRun, FormBuildControl build, FormControl parent, int id, FormControl instance = null)
        {
            var runClass = ControlTypes.RunClass(build.ControlType);
            var nested = formRun.NestedType(build.name(), runClass);
            var control = instance ?? (FormControl)formRun.CreateNested(nested ?? runClass, build);
            control.ownerForm = formRun;
            control.build = build;
            control.controlNumber = id;
            control.parent = parent;
            parent?.children.Add(control);
            control.isVisible = build.Prop("Visible") != "No";
            control.isEnabled = build.Prop("Enabled") != "No";
            control.labelText = build.Prop("Label");
            control.textValue = build.Prop("Text") ?? "";
            control.Created();
            return control;
        }

        protected virtual void Created() { }
        internal virtual void Initialised() { }
        internal virtual void Running() { }
        internal virtual void Closed() { }

        public FormRun formRun() => ownerForm;
        public FormBuildControl BuildControl => build;
        public string name() => build?.name() ?? "";
        public int id() => controlNumber;
        public string ControlType => build?.ControlType ?? "";
        public FormControl parentControl() => parent;
        public IReadOnlyList<FormControl> Children => children;
        internal string Prop(string name) => build?.Prop(name);

        public bool visible() => isVisible;
        // What a user can click: enabled, and shown (its groups and tab page too).
        public bool Available() => enabled() && Shown();
        private bool Shown() => isVisible && (parent == null || parent.Shown());
        // What a user can type into, click or look up: shown and enabled, its groups included.
        protected void MustBeAvailable()
        {
            if (!Available()) throw new InvalidOperationException($"{name()} is not available.");
        }
        public bool visible(bool value) => isVisible = value;
        public bool enabled() => isEnabled && (parent == null || parent.enabled()) && (DataField == null || BoundDataSource?.FieldObject(DataField).enabled() != false);
        public bool enabled(bool value) => isEnabled = value;
        public bool allowEdit() => isEnabled;
        public bool allowEdit(bool value) => isEnabled = value;
        public void widthMode(int mode) { }
        public void heightMode(int mode) { }
        public virtual string label() => Labels.Text(labelText ?? "");
        public virtual string label(string value) => labelText = value;
        public void setFocus() => ownerForm.Focused = this;
        public void update() { }

        // Plain text of this control; controls with a value override DisplayValue.
        protected string Text { get => textValue; set => textValue = value ?? ""; }
        public virtual string DisplayValue() => Labels.Text(textValue);

        // What the client does: set a value, click, open the lookup.
        public virtual void Set(string value) => throw new InvalidOperationException($"{name()} takes no value.");
        public virtual void Click() => throw new InvalidOperationException($"{name()} cannot be clicked.");
        public virtual void Lookup() => throw new InvalidOperationException($"{name()} has no lookup.");

        // Data binding from the design: DataSource + DataField, or DataMethod (display/edit method).
        internal FormDataSource BoundDataSource =>
            Prop("DataSource") is string ds ? (FormDataSource)ownerForm.dataSource(ds) : null;
        internal string DataField => Prop("DataField");
        internal string DataMethodName => Prop("DataMethod");
        internal bool IsBound => DataField != null || DataMethodName != null;

        // The bound value for a record of the data source (its current record when none is given).
        internal object ReadBound(Common record = null)
        {
            if (DataMethodName != null) return ownerForm.CallDataMethod(DataMethodName, Prop("DataSource"), false, null, record);
            return DataField == null ? null : (record ?? BoundDataSource?.cursor())?.getFieldValue(DataField);
        }

        // What a grid column shows for one of its data source's records.
        public string ValueFor(Common record)
        {
            var value = ReadBound(record);
            return value is object[] packed && packed.Length > 0 ? ImageReference.unpack(packed).Describe() : CastHelper.ObjectToString(value);
        }

        public FormDataSource dataSourceObject() => BoundDataSource;

        internal void WriteBound(object value)
        {
            if (DataMethodName != null) { ownerForm.CallDataMethod(DataMethodName, Prop("DataSource"), true, value); return; }
            var ds = BoundDataSource ?? throw new InvalidOperationException($"{name()} is bound to no data source.");
            if (!ds.FieldObject(DataField).enabled()) throw new InvalidOperationException($"{name()} cannot be edited now.");
            ds.SetField(DataField, value);
        }
    }

    // Base of the run-time side of custom (extensible) controls: created with its build control and the form;
    // applyBuild() takes over what the form's code set on the build control.
    public class FormTemplateControl : FormControl
    {
        public FormTemplateControl() { }
        public FormTemplateControl(FormBuildControl build, FormRun formRun) { }

        public FormBuildControl build() => BuildControl;
        protected override void Created() => applyBuild();
        internal override void Initialised() => init();
        public virtual void applyBuild() { }
        // Called when the form's controls all exist.
        public virtual void init() { }
        public override string DisplayValue() => "";

        // A button of this control, on the form like any other, which runs the given action when clicked.
        protected FormButtonControl addCommandButton(string name, string text, Action clicked)
        {
            var button = formRun().AddControl(new FormButtonControl(), "Button", name, this);
            button.text(text);
            button.Handler = clicked;
            return button;
        }
    }

    public class FormGroupControl : FormControl
    {
        public FormGroupControl() { }
        public FormGroupControl(IntPtr handle) : base(handle) { }
        public void columnsMode(ColumnsMode mode) { }
        public string caption() => label();
        public string caption(string value) => label(value);
        public override string DisplayValue() => "";
    }

    public class FormButtonGroupControl : FormGroupControl
    {
        public FormButtonGroupControl() { }
        public FormButtonGroupControl(IntPtr handle) : base(handle) { }
    }

    public class FormGridControl : FormGroupControl
    {
        public FormGridControl() { }
        public FormGridControl(IntPtr handle) : base(handle) { }
    }

    public class FormTabControl : FormGroupControl
    {
        private int activeTab = 1;
        public FormTabControl() { }
        public FormTabControl(IntPtr handle) : base(handle) { }
        public int tab() => activeTab;
        public int tab(int value) => activeTab = value;
    }

    public class FormTabPageControl : FormGroupControl
    {
        public FormTabPageControl() { }
        public FormTabPageControl(IntPtr handle) : base(handle) { }
    }

    public class FormStaticTextControl : FormControl
    {
        public FormStaticTextControl() { }
        public FormStaticTextControl(IntPtr handle) : base(handle) { }
        public string text() => Labels.Text(Text);
        public string text(string value) => Text = value;
    }

    public class FormWindowControl : FormControl
    {
        private string image = "";
        public FormWindowControl() { }
        public FormWindowControl(IntPtr handle) : base(handle) { }
        public string normalImage() => image;
        public string normalImage(string value) => image = value ?? "";
        public string dataMethod() => Prop("DataMethod") ?? "";
        public void dataMethod(string value) => BuildControl.Properties["DataMethod"] = value;

        public override string DisplayValue()
        {
            if (!string.IsNullOrEmpty(image)) return "image " + image;
            return IsBound && ReadBound() is object[] packed && packed.Length > 0 ? "image " + ImageReference.unpack(packed).Describe() : "";
        }
    }

    public class FormStringControl : FormControl
    {
        private string pending;
        public FormStringControl() { }
        public FormStringControl(IntPtr handle) : base(handle) { }

        // What the control holds: a typed value not yet taken over by modified(), else its field's or its own text.
        public string text() => pending ?? (IsBound ? CastHelper.ObjectToString(ReadBound()) : Text);

        public string text(string value)
        {
            if (DataField != null) WriteBound(value); else Text = value;
            return value;
        }

        public string valueStr() => text();
        public override string DisplayValue() => text();

        public override void Set(string value)
        {
            MustBeAvailable();
            pending = value;
            modified();
        }

        // super() of modified: the typed value goes to the field (or the edit method), then the field's modified().
        public virtual bool modified()
        {
            if (pending == null) return true;
            var value = pending;
            pending = null;
            if (IsBound) WriteBound(value); else Text = value;
            return true;
        }

        public override void Lookup()
        {
            MustBeAvailable();
            if (GetType().GetMethod(nameof(lookup)).DeclaringType == typeof(FormStringControl)) throw new InvalidOperationException($"{name()} has no lookup.");
            lookup();
        }

        // super() of lookup: a string field without a relation has no lookup of its own; forms add theirs.
        public virtual void lookup() { }
    }

    public class FormCheckBoxControl : FormControl
    {
        private int checkedValue;
        private bool changed;
        public FormCheckBoxControl() { }
        public FormCheckBoxControl(IntPtr handle) : base(handle) { }

        public int value() => changed || !IsBound ? checkedValue : CastHelper.ObjectToInt(ReadBound());
        public int value(int v)
        {
            if (IsBound) WriteBound(v);
            checkedValue = v;
            return v;
        }
        public bool @checked() => value() != 0;
        public bool @checked(bool v) => value(v ? 1 : 0) != 0;
        public override string DisplayValue() => @checked() ? "Yes" : "No";

        // A click toggles the box, then clicked() and modified() run as in D365.
        public override void Click()
        {
            MustBeAvailable();
            checkedValue = value() == 0 ? 1 : 0;
            changed = true;
            clicked();
            modified();
        }

        public override void Set(string text)
        {
            MustBeAvailable();
            checkedValue = (bool)Common.Convert(text, typeof(bool)) ? 1 : 0;
            changed = true;
            modified();
        }

        public virtual void clicked() { }

        public virtual bool modified()
        {
            if (!changed) return true;
            changed = false;
            if (IsBound) WriteBound(checkedValue);
            return true;
        }
    }

    public class FormButtonControl : FormControl
    {
        private int toggle;
        private ImageReferenceSymbol image;
        public FormButtonControl() { }
        public FormButtonControl(IntPtr handle) : base(handle) { }

        public string text() => Labels.Text(Text);
        public string text(string value) => Text = value;
        public int toggleValue() => toggle;
        public int toggleValue(int value) => toggle = value;
        public void normalImage(ImageReferenceSymbol symbol) => image = symbol;
        public ImageReferenceSymbol normalImage() => image;
        public override string DisplayValue() => Labels.Text(Text) + (Prop("ToggleButton") == "Yes" ? (toggle != 0 ? " [on]" : " [off]") : "") + (image != ImageReferenceSymbol.None ? " image " + image : "");

        public override void Click()
        {
            MustBeAvailable();
            if (Prop("ToggleButton") == "Yes") toggle = toggle == 0 ? 1 : 0;
            clicked();
        }

        // What the host does on a click instead (SysWizard's Back, Next and Finish buttons, custom controls' buttons).
        internal Action Handler;

        // super() of clicked: a command button closes the form, a menu item button opens its menu item.
        public virtual void clicked()
        {
            if (Handler != null) { Handler(); return; }
            switch (Prop("Command"))
            {
                case "OK": formRun().closeOk(); return;
                case "Cancel": formRun().closeCancel(); return;
                case "Close": formRun().close(); return;
            }
            if (Prop("MenuItemName") is string menuItem)
            {
                var args = new Args();
                args.caller(formRun());
                Session.Current.OpenMenuItem(menuItem, args);
            }
        }
    }

    public class FormListColumn : XppObjectBase
    {
        public FormListColumn(string text) { Text = text; }
        public FormListColumn(string text, int column, int width) { Text = text; }
        public string Text { get; }
    }

    public class FormListControl : FormControl
    {
        private readonly List<FormListColumn> columns = new List<FormListColumn>();
        private readonly List<string[]> rows = new List<string[]>();
        public FormListControl() { }
        public FormListControl(IntPtr handle) : base(handle) { }

        internal override void Initialised() => initialize();
        protected virtual void initialize() { }

        public void addColumn(int position, FormListColumn column) => columns.Insert(Math.Clamp(position - 1, 0, columns.Count), column);
        public int add(string text) => add(text, 0);
        public int add(string text, int image)
        {
            rows.Add(new[] { text });
            return rows.Count - 1;
        }
        public void setText(int row, string text, int column)
        {
            var cells = rows[row];
            if (cells.Length <= column) System.Array.Resize(ref cells, column + 1);
            cells[column] = text;
            rows[row] = cells;
        }
        public int getCount() => rows.Count;
        public override string DisplayValue() =>
            string.Join(" | ", columns.Select(c => Labels.Text(c.Text))) + (rows.Count == 0 ? "" : "; " + string.Join("; ", rows.Select(r => string.Join(" | ", r.Select(c => Labels.Text(c ?? ""))))));
    }
}
