/*
 * Holds the settings of one button of the CRM auto-discovery control. The control adds one button
 * per contract, named by parmControlName, and finds the contract again by that name when clicked,
 * taking the first match. Each parm method with an argument sets its field and returns the new
 * value.
 */
using Microsoft.Dynamics.Ax.Xpp;

namespace Dynamics.AX.Application
{
    /// <summary>
    /// One button of the CRM auto-discovery control: its control name, how to sign in (Azure AD client id,
    /// authority instance URL, tenant, the resource APIAuthURL) and what to call with the token (APIURL).
    /// </summary>
    public class LACCRMAutoDiscoveryDataContract : XppObjectBase
    {
        private string controlName = "";
        private string aadClientId = "";
        private string authorityInstanceURL = "";
        private string tenant = "";
        private string apiURL = "";
        private string apiAuthURL = "";
        private string uniqueId = "";
        private bool onlyReturnToken;
        private bool clearCacheFirst;

        public string parmControlName() => controlName;
        public string parmControlName(string _controlName) => controlName = _controlName;

        public string parmAADClientId() => aadClientId;
        public string parmAADClientId(string _aadClientId) => aadClientId = _aadClientId;

        public string parmAuthorityInstanceURL() => authorityInstanceURL;
        public string parmAuthorityInstanceURL(string _authorityInstanceURL) => authorityInstanceURL = _authorityInstanceURL;

        public string parmTenant() => tenant;
        public string parmTenant(string _tenant) => tenant = _tenant;

        public string parmAPIURL() => apiURL;
        public string parmAPIURL(string _apiURL) => apiURL = _apiURL;

        /// <summary>
        /// Part of the token cache key with user, authority and client id, so changing it fetches a
        /// separate token.
        /// </summary>
        public string parmAPIAuthURL() => apiAuthURL;
        public string parmAPIAuthURL(string _apiAuthURL) => apiAuthURL = _apiAuthURL;

        public string parmUniqueId() => uniqueId;
        public string parmUniqueId(string _uniqueId) => uniqueId = _uniqueId;

        /// <summary>
        /// When true, the token itself goes to ReceivedJSON and APIURL is never called.
        /// </summary>
        public bool parmOnlyReturnToken() => onlyReturnToken;
        public bool parmOnlyReturnToken(bool _onlyReturnToken) => onlyReturnToken = _onlyReturnToken;

        public bool parmClearCacheFirst() => clearCacheFirst;
        public bool parmClearCacheFirst(bool _clearCacheFirst) => clearCacheFirst = _clearCacheFirst;
    }
}
