// Stand-in for the Lasernet Connector base model's close-window control (LACCloseWindowControl, its build class
// LACBuildCloseWindowControl and its button contract LACCloseWindowControlAction): it takes over buttons of the
// form by name; a button that auto-closes counts down in its text, once a second, and closes the form at zero.
using System;
using System.Collections.Generic;
using System.Threading;
using LACCE.Stubs.Ax;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public class LACCloseWindowControlAction : XppObjectBase
    {
        private string controlName = "";
        private int autoCloseAfter;
        private bool autoCloseEnabled, autoCloseUpdateText;

        public string parmControlName(string value = null) => value == null ? controlName : controlName = value;
        public int parmAutoCloseAfter() => autoCloseAfter;
        public int parmAutoCloseAfter(int value) => autoCloseAfter = value;
        public bool parmAutoCloseEnabled() => autoCloseEnabled;
        public bool parmAutoCloseEnabled(bool value) => autoCloseEnabled = value;
        public bool parmAutoCloseUpdateText() => autoCloseUpdateText;
        public bool parmAutoCloseUpdateText(bool value) => autoCloseUpdateText = value;
    }

    public class LACBuildCloseWindowControl : FormBuildControl
    {
        private List buttons;
        public List parmButtons() => buttons;
        public List parmButtons(List value) => buttons = value;
    }

    [FormControlAttribute("LACCloseWindowControl", "", "LACBuildCloseWindowControl")]
    public class LACCloseWindowControl : FormControl
    {
        private List buttons;
        private Timer timer;
        private Session session;

        public LACCloseWindowControl() { }
        public LACCloseWindowControl(IntPtr handle) : base(handle) { }

        protected override void Created() => buttons = (BuildControl as LACBuildCloseWindowControl)?.parmButtons();

        public List parmButtons() => buttons;
        public List parmButtons(List value) => buttons = value;
        public override string DisplayValue() => "";

        // The countdown starts when the form has been built and its code has set the buttons up.
        internal override void Initialised()
        {
            session = Session.Current;
            timer = new Timer(_ => Tick(), null, 1000, 1000);
        }

        // When the form shows, each auto-closing button shows its seconds.
        internal override void Running() => Show();

        internal override void Closed() => timer?.Dispose();

        private int secondsElapsed;
        private readonly Dictionary<LACCloseWindowControlAction, string> captions = new Dictionary<LACCloseWindowControlAction, string>();

        // One second has passed: every auto-closing button shows the seconds left; at zero the form closes.
        internal void Tick()
        {
            lock (session.Sync)
            {
                if (formRun().closed() || !formRun().isRunning()) return;
                secondsElapsed++;
                Show();
            }
        }

        private void Show()
        {
            if (buttons == null) return;
            var e = buttons.getEnumerator();
            while (e.Movenext())
            {
                var action = (LACCloseWindowControlAction)e.Current();
                if (!action.parmAutoCloseEnabled()) continue;
                var button = formRun().control(action.parmControlName()) as FormButtonControl;
                if (!captions.ContainsKey(action)) captions[action] = button?.text() ?? "";
                var left = action.parmAutoCloseAfter() - secondsElapsed;
                if (left <= 0)
                {
                    timer?.Dispose();
                    button?.clicked();
                    if (!formRun().closed()) formRun().close();
                    return;
                }
                if (button != null && action.parmAutoCloseUpdateText()) button.text($"{captions[action]} ({left})");
            }
        }
    }
}
