/*
 * One row per CRM instance the discovery service lists. The instance lookup hands the picked row
 * back through Args.record(). LACCRMSetup.initFromCRMInstanceLookup accepts a row only if its
 * ApiUrl is not empty, then copies ApiUrl and Version, and copies UniqueName when the connection
 * has no name yet.
 */
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// The CRM instances that the discovery service lists for a user (temporary table).
    /// </summary>
    public class LACCRMInstancesTmp : Common
    {
        public static readonly int __k_LACCRMInstancesTmpId = 50102;
        public static readonly int __k_InstanceId_ID = 1;
        public static readonly int __k_UniqueName_ID = 2;
        public static readonly int __k_UrlName_ID = 3;
        public static readonly int __k_FriendlyName_ID = 4;
        public static readonly int __k_Url_ID = 5;
        public static readonly int __k_ApiUrl_ID = 6;
        public static readonly int __k_Version_ID = 7;
        public static readonly int __k_Region_ID = 8;

        public string InstanceId = "";
        public string UniqueName = "";
        public string UrlName = "";
        public string FriendlyName = "";
        public string Url = "";
        public string ApiUrl = "";
        public string Version = "";
        public string Region = "";
    }
}
