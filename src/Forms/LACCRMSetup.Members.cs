namespace Dynamics.AX.Application.Forms
{
    /// <summary>
    /// The part of the form that the compiler makes beside its code: the auto-declared data source.
    /// </summary>
    public partial class LACCRMSetup
    {
        /// <summary>
        /// Set in __InitMember from the "LACCRMSetup" data source; null before then.
        /// </summary>
        private LACCRMSetupDataSource LACCRMSetup_ds;
    }
}
