// Stand-in for the kernel classes xFormRun, FormRun and FormDesign of Dynamics 365 Finance and Operations:
// a running form built from its design, with its run-time controls and data sources.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class xFormRun : XppObjectBase
    {
        protected Form buildForm;
        public virtual Form form() => buildForm;
    }

    public class FormRun : xFormRun
    {
        private xArgs formArgs;
        private FormDesign runDesign;
        private readonly List<FormControl> controls = new List<FormControl>();
        private readonly List<FormDataSource> dataSources = new List<FormDataSource>();
        // Registered display and edit methods: name -> data source whose class holds it (null: the form).
        private readonly Dictionary<string, string> dataMethods = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private bool initialised, running, isClosed, isClosedOk;
        public FormControl Focused;

        public virtual int handle() => 0;
        public virtual int kernelhandle() => 0;

        public void @new(xArgs args)
        {
            formArgs = args;
            buildForm = Form.Load(args.name());
        }

        public Args args() => formArgs as Args;
        public string name() => buildForm?.name() ?? "";
        public FormDesign design() => runDesign ??= new FormDesign(this);
        // The host finds the form's nested classes by name; the IL registration adds nothing to that.
        public void RegisterXppILImplementation(string name) { }

        public virtual void __InitMember() { }
        public virtual void __InitDataMethods() { }

        // Creates the data sources and controls of the design, then lets the form set its fields.
        public virtual void init()
        {
            if (initialised) return;
            initialised = true;
            foreach (var build in buildForm.DataSources) dataSources.Add(FormDataSource.Create(this, build));
            foreach (var build in buildForm.design().Children) CreateControl(build, null);
            design();
            __InitMember();
            __InitDataMethods();
            foreach (var control in controls.ToList()) control.Initialised();
        }

        internal FormControl CreateControl(FormBuildControl build, FormControl parent, FormControl instance = null)
        {
            var control = FormControl.Create(this, build, parent, controls.Count + 1, instance);
            controls.Add(control);
            foreach (var child in build.Children) CreateControl(child, control);
            return control;
        }

        // A control added while the form runs (custom controls add their buttons this way).
        internal T AddControl<T>(T control, string type, string name, FormControl parent) where T : FormControl
        {
            var build = FormBuildControl.Create(type, buildForm);
            build.name(name);
            build.Parent = parent?.BuildControl;
            parent?.BuildControl.Children.Add(build);
            return (T)CreateControl(build, parent, control);
        }

        // Nested classes of the form (and of its base forms) by name: controls, data sources, data fields.
        internal Type NestedType(string name, Type baseType)
        {
            for (var type = GetType(); type != null && type != typeof(FormRun); type = type.BaseType)
            {
                var nested = type.GetNestedType(name, BindingFlags.Public | BindingFlags.NonPublic);
                if (nested != null && baseType.IsAssignableFrom(nested) && !nested.IsAbstract) return nested;
            }
            return null;
        }

        internal object CreateNested(Type type, FormBuildControl build = null)
        {
            var template = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, new[] { typeof(FormBuildControl), typeof(FormRun) });
            if (template != null) return template.Invoke(new object[] { build, this });
            var withForm = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, new[] { typeof(IntPtr), typeof(object) });
            return withForm != null ? withForm.Invoke(new object[] { IntPtr.Zero, this }) : Activator.CreateInstance(type, true);
        }

        public virtual void run()
        {
            if (!initialised) init();
            if (isClosed) return;
            foreach (var ds in dataSources.Where(d => d.JoinSource == null)) ds.executeQuery();
            running = true;
            foreach (var control in controls.ToList()) control.Running();
            lock (Session.Current.OpenForms) Session.Current.OpenForms.Add(this);
            Session.Current.UI?.Opened(this);
        }

        // Modal: whoever drives the session drives this form until it closes.
        public virtual void wait()
        {
            if (!isClosed) Session.Current.Driver.RunModal(this);
        }

        public virtual void close()
        {
            // There is no canClose() step, so the form always closes, while Finance and Operations
            // first calls canClose() and stays open when it returns false.
            if (isClosed) return;
            foreach (var ds in dataSources) ds.Closing();
            isClosed = true;
            running = false;
            foreach (var control in controls) control.Closed();
            lock (Session.Current.OpenForms) Session.Current.OpenForms.Remove(this);
            Session.Current.UI?.Closed(this);
        }

        public virtual void closeOk()
        {
            isClosedOk = true;
            close();
        }

        public virtual void closeCancel()
        {
            isClosedOk = false;
            close();
        }

        public bool closed() => isClosed;
        public bool closedOk() => isClosedOk;
        public bool isRunning() => running;

        public int controlId(string name)
        {
            var index = controls.FindIndex(c => string.Equals(c.name(), name, StringComparison.OrdinalIgnoreCase));
            return index < 0 ? 0 : index + 1;
        }

        public FormControl control(int id) => id >= 1 && id <= controls.Count ? controls[id - 1] : null;
        public FormControl control(string name) => control(controlId(name));
        public IReadOnlyList<FormControl> Controls => controls;

        public FormObjectSet dataSource(string name) => dataSources.FirstOrDefault(d => string.Equals(d.name(), name, StringComparison.OrdinalIgnoreCase));
        public FormObjectSet dataSource(int index) => index >= 1 && index <= dataSources.Count ? dataSources[index - 1] : null;
        public FormDataSource dataSource() => dataSources.FirstOrDefault();
        public IReadOnlyList<FormDataSource> DataSources => dataSources;

        // Display and edit methods: on the data source's class when a data source is named, else on the form.
        public void addDisplayMethod(string name, int kind, int type, int extendedType, int tableId) =>
            dataMethods[name] = null;

        public void addDisplayMethod(string name, int kind, int type, int extendedType, int tableId, string dataSource, bool isStatic) =>
            dataMethods[name] = dataSource;

        // An X++ method of a form or data source by its name: any case, any access.
        internal static MethodInfo MethodNamed(object target, string name) =>
            target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);

        internal object CallDataMethod(string name, string dataSourceName, bool set, object value, Common record = null)
        {
            var registered = dataMethods.TryGetValue(name, out var registeredDataSource);
            var dsName = registeredDataSource ?? dataSourceName;
            var ds = dsName == null ? null : (FormDataSource)dataSource(dsName);
            object target = registered && registeredDataSource == null ? this : (object)ds ?? this;
            var method = MethodNamed(target, name)
                ?? throw new InvalidOperationException($"{target.GetType().Name} has no display method {name}.");
            var parameters = method.GetParameters();
            object[] arguments = parameters.Length switch
            {
                0 => new object[0],
                1 => new object[] { record ?? ds?.cursor() },
                _ => new object[] { set, record ?? ds?.cursor(), Common.Convert(value, parameters[2].ParameterType) }
            };
            return method.Invoke(target, arguments);
        }
    }

    // The run-time design of a form.
    public class FormDesign : XppObjectBase
    {
        private readonly FormRun formRun;
        private string captionText;

        internal FormDesign(FormRun formRun)
        {
            this.formRun = formRun;
            captionText = formRun.form()?.design().caption() ?? "";
        }

        public string caption() => Labels.Text(captionText);
        public string caption(string value) => captionText = value ?? "";
        /// <summary>
        /// style() always gives 0 and style(value) does nothing, whatever the design's Style
        /// property holds; Finance and Operations returns and sets the design's style.
        /// </summary>
        public int style() => 0;
        public void style(int value) { }
        public FormControl controlName(string name) => formRun.control(name);
    }
}
