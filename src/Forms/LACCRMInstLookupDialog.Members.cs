using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application.Forms
{
    /// <summary>
    /// The part of the form that the compiler makes beside its code: the auto-declared controls, and the
    /// overloads for UpdateCRMAutoDiscoveryParams's optional parameters.
    /// </summary>
    public partial class LACCRMInstLookupDialog
    {
        private authorityInstanceURLStr authorityInstanceURLStrCtrl;
        private tenantStr tenantStrCtrl;
        private apiUrlStr apiUrlStrCtrl;
        private apiAuthUrlStr apiAuthUrlStrCtrl;
        private LACCRMAutoDiscoveryControl1 autoDiscoveryControl;

        [OptionalParameterGeneratedMethod]
        public void UpdateCRMAutoDiscoveryParams()
        {
            // With no arguments, the contract is null, force-update is false, and the last two
            // optional parameters are true, unlike the two-argument overload.
            this.UpdateCRMAutoDiscoveryParams(null, false, true, true);
        }

        [OptionalParameterGeneratedMethod]
        public void UpdateCRMAutoDiscoveryParams(LACCRMInstLookupDialogContract _dialogContract, bool _forceUpdate)
        {
            // Here the last two optional parameters default to false.
            this.UpdateCRMAutoDiscoveryParams(_dialogContract, _forceUpdate, false, false);
        }
    }
}
