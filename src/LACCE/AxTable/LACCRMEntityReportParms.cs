using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// A parameter that CRM sent for an entity report while it was recording: its name and value.
    /// </summary>
    public class LACCRMEntityReportParms : Common
    {
        public const int __k_LACCRMEntityReportParmsId = 60612;
        public const int __k_EntityReportRecId_ID = 1, __k_Name_ID = 2, __k_Value_ID = 3;

        public long EntityReportRecId;
        public string Name = "";
        public string Value = "";
    }
}
