namespace Dynamics.AX.Application
{
    /// <summary>
    /// The CRM instance wizard: link type, app registrations, consent, the CRM instance, the CRM solution and
    /// Finish, which stores the connection (form LACCRMInstanceWizard). Next is enabled only while the current
    /// page has what its check needs; leaving the edit page also checks the connection to CRM.
    /// </summary>
    public class LACCRMInstanceWizard : SysWizard
    {
        public static void main(Args _args)
        {
            LACCRMInstanceWizard wizard = new LACCRMInstanceWizard();

            if (wizard.prompt())
            {
                wizard.run();
            }
        }

        public override string formName()
        {
            return "LACCRMInstanceWizard";
        }

        private LACICRMInstanceWizard wizardForm()
        {
            return this.formRun() as LACICRMInstanceWizard;
        }

        public void UpdateTab()
        {
            this.nextEnabled(this.curTab() < this.tabCount() && this.validatePage());
        }

        private bool validatePage()
        {
            switch (this.curTabName())
            {
                case "linkTypeTab":
                    return this.wizardForm().ValidatelinkTypeTab();
                case "appRegTab":
                    return this.wizardForm().ValidateAppRegTab();
                case "editTab":
                    return this.wizardForm().ValidateEditTab();
                default:
                    return true;
            }
        }

        public override bool validate()
        {
            if (!this.validatePage())
            {
                return false;
            }

            if (this.curTabName() == "editTab")
            {
                this.wizardForm().ValidateCRMConnection();
            }
            return true;
        }

        public override void tabChanged(int _fromTab, int _toTab)
        {
            base.tabChanged(_fromTab, _toTab);
            this.UpdateTab();
        }

        public override void finish()
        {
            this.wizardForm().Finish();
            base.finish();
        }
    }
}
