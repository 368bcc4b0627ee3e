using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// What the CRM instance lookup (form LACCRMInstLookupDialog) needs, handed to it as Args.parmObject():
    /// the Azure AD client id to sign in with, where to sign in (authority instance URL and tenant) and the
    /// discovery service (API URL, and the resource the token is for).
    /// </summary>
    public class LACCRMInstLookupDialogContract : XppObjectBase
    {
        private string aadClientId = "";
        private string authorityInstanceURL = "";
        private string tenant = "";
        private string apiURL = "";
        private string apiAuthURL = "";
        private string uniqueId = "";

        public string parmAADClientId() => aadClientId;
        public string parmAADClientId(string _aadClientId) => aadClientId = _aadClientId;

        public string parmAuthorityInstanceURL() => authorityInstanceURL;
        public string parmAuthorityInstanceURL(string _authorityInstanceURL) => authorityInstanceURL = _authorityInstanceURL;

        public string parmTenant() => tenant;
        public string parmTenant(string _tenant) => tenant = _tenant;

        public string parmAPIURL() => apiURL;
        public string parmAPIURL(string _apiURL) => apiURL = _apiURL;

        public string parmAPIAuthURL() => apiAuthURL;
        public string parmAPIAuthURL(string _apiAuthURL) => apiAuthURL = _apiAuthURL;

        public string parmUniqueId() => uniqueId;
        public string parmUniqueId(string _uniqueId) => uniqueId = _uniqueId;
    }
}
