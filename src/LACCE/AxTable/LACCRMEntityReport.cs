using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// Which Lasernet report runs for a CRM entity when a user presses the Lasernet button in CRM, and how:
    /// active or not, recording the parameters CRM sends, registering the e-mail in CRM (over which connection,
    /// regarding which record, in which document folder) and a predefined print destination.
    /// </summary>
    public class LACCRMEntityReport : Common
    {
        public const int __k_LACCRMEntityReportId = 60611;
        public const int __k_EntityName_ID = 1, __k_ReportName_ID = 2, __k_Active_ID = 3, __k_Recording_ID = 4,
            __k_RegisterEmailInCRM_ID = 5, __k_SendEmailFromCRM_ID = 6, __k_CRMConnectionId_ID = 7, __k_PredefinedDestination_ID = 8,
            __k_RegardingPropertyName_ID = 9, __k_RegardingPropertyValue_ID = 10, __k_DocumentFolder_ID = 11;

        public string EntityName = "";
        public string ReportName = "";
        public NoYes Active;
        public NoYes Recording;
        public NoYes RegisterEmailInCRM;
        public NoYes SendEmailFromCRM;
        public string CRMConnectionId = "";
        public object[] PredefinedDestination = ContainerHelper.connull;
        public string RegardingPropertyName = "";
        public string RegardingPropertyValue = "";
        public string DocumentFolder = "";

        public LACReport LACReport()
        {
            return Dynamics.AX.Application.LACReport.find(this.ReportName);
        }

        /// <summary>
        /// The fields of this table whose values may be expressions over the report's data.
        /// </summary>
        public LACFieldsWithExpression fieldExpression()
        {
            LACFieldsWithExpression fieldsWithExpression = new LACFieldsWithExpression();
            fieldsWithExpression.addField(LACCRMSymbols.EntityReport_RegardingPropertyName, __k_RegardingPropertyName_ID);
            fieldsWithExpression.addField(LACCRMSymbols.EntityReport_RegardingPropertyValue, __k_RegardingPropertyValue_ID);
            fieldsWithExpression.addField(LACCRMSymbols.EntityReport_DocumentFolder, __k_DocumentFolder_ID);
            return fieldsWithExpression;
        }
    }
}
