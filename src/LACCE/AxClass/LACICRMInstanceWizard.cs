namespace Dynamics.AX.Application
{
    /// <summary>
    /// What the CRM instance wizard class asks of its form: the checks of its pages, and Finish.
    /// </summary>
    public interface LACICRMInstanceWizard
    {
        bool ValidatelinkTypeTab();

        bool ValidateAppRegTab();

        bool ValidateEditTab();

        void ValidateCRMConnection();

        void Finish();
    }
}
