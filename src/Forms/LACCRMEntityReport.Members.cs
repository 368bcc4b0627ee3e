namespace Dynamics.AX.Application.Forms
{
    public partial class LACCRMEntityReport
    {
        private LACCRMEntityReportDataSource LACCRMEntityReport_ds;
        private LACCRMEntityReportParmsDataSource LACCRMEntityReportParms_ds;
        /// <summary>
        /// Disabled while Recording is on.
        /// </summary>
        private ShowAllParameters ShowAllParametersCtrl;
        private QueryDefaultsBtn QueryDefaultsBtnCtrl;
        /// <summary>
        /// Enabled by updateDesign only while RegisterEmailInCRM is set.
        /// </summary>
        private LACCRMEntityReport_CRMConnectionId CRMConnectionIdCtrl;
    }
}
