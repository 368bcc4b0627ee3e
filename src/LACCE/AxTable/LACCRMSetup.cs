using System.ComponentModel;
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// A connection between this Finance and Operations environment (AX) and a Dynamics 365 CE instance (CRM):
    /// the app registrations on both sides, the Azure AD authorities, and the CRM instance's Web API.
    /// </summary>
    [Description("CRM connections")]
    public class LACCRMSetup : Common
    {
        public static readonly int __k_LACCRMSetupId = 50101;
        public static readonly int __k_Name_ID = 1;
        public static readonly int __k_AXClientId_ID = 2;
        public static readonly int __k_AXURL_ID = 3;
        public static readonly int __k_AXAuthorityUrl_ID = 4;
        public static readonly int __k_CRMClientId_ID = 5;
        public static readonly int __k_CRMClientSecret_ID = 6;
        public static readonly int __k_CRMApiUrl_ID = 7;
        public static readonly int __k_CRMVersion_ID = 8;
        public static readonly int __k_CRMAuthorityUrl_ID = 9;

        [Description("Name")]
        public string Name = "";
        public string AXClientId = "";
        public string AXURL = "";
        public string AXAuthorityUrl = "";
        public string CRMClientId = "";
        public string CRMClientSecret = "";
        public string CRMApiUrl = "";
        public string CRMVersion = "";
        public string CRMAuthorityUrl = "";

        public new LACCRMSetup orig()
        {
            return (LACCRMSetup)base.orig();
        }

        /// <summary>
        /// The Azure AD authority URLs of this environment's tenant.
        /// </summary>
        public static List LookupAuthorityUrls()
        {
            string tenant = PredefinedFunctions.getcurrenttenant();
            List urls = new List(Types.String);

            urls.addEnd(PredefinedFunctions.strfmt("https://login.microsoftonline.com/%1", tenant));
            urls.addEnd(PredefinedFunctions.strfmt("https://login.windows.net/%1", tenant));
            urls.addEnd(PredefinedFunctions.strfmt("https://sts.windows.net/%1", tenant));

            return urls;
        }

        public void LookupAuthorityUrl(FormStringControl _control)
        {
            this.LookupAuthorityUrl(_control, LACCRMSetup.LookupAuthorityUrls());
        }

        public void LookupAuthorityUrl(FormStringControl _control, List _urls)
        {
            SysLookup.lookupList(_control, _urls, "Authority URL");
        }

        /// <summary>
        /// Lets the user pick the CRM instance in the instance lookup (signing in with the CRM client id);
        /// on OK the picked instance's API URL and version, and its name when the connection has none, go into
        /// this record. True when an instance was taken.
        /// </summary>
        public bool initFromCRMInstanceLookup()
        {
            LACCRMInstLookupDialogContract contract = new LACCRMInstLookupDialogContract();
            string authority = this.CRMAuthorityUrl.TrimEnd('/');
            int tenantStart = authority.LastIndexOf('/') + 1;
            Args args = new Args();
            FormRun formRun;
            LACCRMInstancesTmp instance;

            contract.parmAADClientId(this.CRMClientId);
            if (tenantStart > 0 && authority.Length > tenantStart && authority.Substring(0, tenantStart).Contains("//"))
            {
                contract.parmAuthorityInstanceURL(authority.Substring(0, tenantStart));
                contract.parmTenant(authority.Substring(tenantStart));
            }
            else
            {
                contract.parmTenant(PredefinedFunctions.getcurrenttenant());
            }

            args.name("LACCRMInstLookupDialog");
            args.parmObject(contract);
            args.caller(this);

            formRun = ClassFactory.formRunClass(args);
            formRun.init();
            formRun.run();
            formRun.wait();

            instance = args.record() as LACCRMInstancesTmp;
            if (!formRun.closedOk() || instance == null || instance.ApiUrl == "")
            {
                return false;
            }

            this.CRMApiUrl = instance.ApiUrl;
            this.CRMVersion = instance.Version;
            if (this.Name == "")
            {
                this.Name = instance.UniqueName;
            }
            return true;
        }
    }
}
