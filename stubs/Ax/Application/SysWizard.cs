// Stand-in for the standard application class SysWizard of Dynamics 365 Finance and Operations: a wizard class
// that opens its form with itself as caller and leads the user through the pages of the form's tab control with
// the buttons BackButton, NextButton and FinishButton, checking a page (validate) before it is left.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    public abstract class SysWizard : XppObjectBase
    {
        private FormRun wizardForm;
        private FormTabControl tab;
        private List<FormTabPageControl> pages = new List<FormTabPageControl>();
        private FormButtonControl backButton, nextButton, finishButton;

        public abstract string formName();

        public FormRun formRun() => wizardForm;

        // Opens the wizard's form and lets the user go through it; true when the user finished it.
        public virtual bool prompt()
        {
            var args = new Args(formName());
            args.caller(this);
            wizardForm = ClassFactory.formRunClass(args);
            wizardForm.init();
            wizardForm.run();
            wizardForm.wait();
            return wizardForm.closedOk();
        }

        public virtual void run() { }

        // The form calls init() when its controls exist: the first page shows, the buttons are taken over.
        public virtual void init()
        {
            tab = wizardForm.Controls.OfType<FormTabControl>().First();
            pages = tab.Children.OfType<FormTabPageControl>().ToList();
            backButton = Button("BackButton", back);
            nextButton = Button("NextButton", next);
            finishButton = Button("FinishButton", finish);
            Show(1);
        }

        private FormButtonControl Button(string name, System.Action action)
        {
            var button = wizardForm.control(name) as FormButtonControl;
            if (button != null) button.Handler = action;
            return button;
        }

        public int curTab() => tab.tab();
        public int tabCount() => pages.Count;
        public string curTabName() => pages[curTab() - 1].name();

        public virtual bool validate() => true;

        public virtual void next()
        {
            if (curTab() < pages.Count && validate()) Show(curTab() + 1);
        }

        public virtual void back()
        {
            if (curTab() > 1) Show(curTab() - 1);
        }

        public virtual void finish() => wizardForm.closeOk();

        // A page has been entered.
        public virtual void tabChanged(int fromTab, int toTab) { }

        public void nextEnabled(bool enabled) => nextButton?.enabled(enabled);
        public void backEnabled(bool enabled) => backButton?.enabled(enabled);
        public void finishEnabled(bool enabled) => finishButton?.enabled(enabled);

        private void Show(int page)
        {
            var from = tab.tab();
            tab.tab(page);
            for (var i = 0; i < pages.Count; i++) pages[i].visible(i == page - 1);
            backEnabled(page > 1);
            nextEnabled(page < pages.Count);
            finishEnabled(page == pages.Count);
            tabChanged(from, page);
        }
    }
}
